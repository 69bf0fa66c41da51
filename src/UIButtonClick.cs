/*
 * On click, stores this object's name as the selected name and raises Event.
 */
using UnityEngine;

public class UIButtonClick : MonoBehaviour
{
    public GameEvent Event;
    public StringReference SelectedObjectName;

    private void OnMouseDown()
    {
        SelectedObjectName.Variable.Value = gameObject.name;
        Event.Raise();
    }
}
