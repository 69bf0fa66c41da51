/*
 * Asset holding a single int that references can share.
 */
using UnityEngine;

[CreateAssetMenu]
public class IntegerVariable : ScriptableObject
{
    public int Value;
}
