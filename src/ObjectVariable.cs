/*
 * Asset holding one GameObject reference, used to share the clicked or selected object.
 */
using UnityEngine;

[CreateAssetMenu]
public class ObjectVariable : ScriptableObject
{
    public GameObject Value;
}
