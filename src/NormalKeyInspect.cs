/*
 * On inspect, maps the clicked object's name with progression 0 to a dialogue key, stores it and
 * raises the notification event.
 */
using UnityEngine;

public class NormalKeyInspect : MonoBehaviour, IObjectInspect
{
    public GameEvent ShowNotificationEvent;
    public StringReference DialogueTextName;
    public StringReference ClickedObjectName;

    public void InspectObject()
    {
        DialogueTextName.Variable.Value = DialogueTextMapper.GetDialogueVariableByTag(ClickedObjectName.Variable.Value, 0);
        ShowNotificationEvent.Raise();
    }
}
