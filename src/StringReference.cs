/*
 * Reads a string from either an inline constant or a shared StringVariable asset, chosen by
 * UseConstant.
 */
using System;

[Serializable]
public class StringReference
{
    public bool UseConstant = true;
    public string ConstantValue;
    public StringVariable Variable;

    public string Value
    {
        get
        {
            return UseConstant ? ConstantValue : Variable.Value;
        }
    }
}
