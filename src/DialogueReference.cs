/*
 * Yields either a fixed dialogue set in the inspector or the one held in a shared DialogueVariable
 * asset, chosen by UseConstant.
 */
using System;

[Serializable]
public class DialogueReference
{
    public bool UseConstant = true;
    public Dialogue ConstantValue;
    public DialogueVariable Variable;

    public Dialogue Value
    {
        get
        {
            return UseConstant ? ConstantValue : Variable.Value;
        }
    }
}
