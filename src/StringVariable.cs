/*
 * Asset holding one string, used to pass names and dialogue keys between scripts.
 */
using UnityEngine;

[CreateAssetMenu]
public class StringVariable : ScriptableObject
{
    public string Value;
}
