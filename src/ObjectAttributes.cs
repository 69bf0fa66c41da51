/*
 * Per-object flags that the HUD reads to decide whether an object can be taken.
 */
using UnityEngine;

public class ObjectAttributes : MonoBehaviour
{
    public bool CanTakeObject = false;

    public bool CanUseObject = false;
}
