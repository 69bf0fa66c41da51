/*
 * Reads an int from either an inline constant or a shared IntegerVariable asset, chosen by
 * UseConstant.
 */
using System;

[Serializable]
public class IntegerReference
{
    public bool UseConstant = true;
    public int ConstantValue;
    public IntegerVariable Variable;

    public int Value
    {
        get
        {
            return UseConstant ? ConstantValue : Variable.Value;
        }
    }

}
