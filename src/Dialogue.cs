/*
 * Serializable record of a speaker name and the sentences shown one per step.
 */
using UnityEngine;

[System.Serializable]
public class Dialogue
{
    public string name;

    [TextArea(3, 5)]
    public string[] sentences;
}
