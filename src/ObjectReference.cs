/*
 * Gives a GameObject from either an inline field or a shared ObjectVariable asset, chosen by
 * UseConstant.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectReference
{
    public bool UseConstant = true;
    public GameObject ConstantValue;
    public ObjectVariable Variable;

    public GameObject Value
    {
        get
        {
            return UseConstant ? ConstantValue : Variable.Value;
        }
    }

}
