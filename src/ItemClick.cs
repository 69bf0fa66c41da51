/*
 * On click, stores this object as the selected object and obj's tag as the selected name, then
 * raises Event so that listeners can read both.
 */
using UnityEngine;

public class ItemClick : MonoBehaviour
{
    public GameObject obj;

    public GameEvent Event;

    public StringReference SelectedObjectName;

    public ObjectReference SelectedObject;

    void OnMouseDown()
    {
        SelectedObject.Variable.Value = gameObject;
        SelectedObjectName.Variable.Value = obj.tag;
        Event.Raise();
    }
}
