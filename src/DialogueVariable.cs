/*
 * Asset holding one Dialogue so that several scripts can share and swap it at runtime.
 */
using UnityEngine;

[CreateAssetMenu]
public class DialogueVariable : ScriptableObject
{
    public Dialogue Value;
}
