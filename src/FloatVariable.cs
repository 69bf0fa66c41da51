/*
 * Asset holding a single float that references can share.
 */
using UnityEngine;

[CreateAssetMenu]
public class FloatVariable : ScriptableObject
{
    public float Value;
}
