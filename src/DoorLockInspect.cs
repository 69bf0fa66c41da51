/*
 * On inspect, picks the locked or unlocked dialogue key from the clicked object's DoorLockUse
 * state and raises the notification event. The clicked object must carry a DoorLockUse component.
 */
using UnityEngine;

public class DoorLockInspect : MonoBehaviour, IObjectInspect
{
    public GameEvent ShowNotificationEvent;
    public StringReference DialogueTextName;
    public StringReference ClickedObjectName;
    public ObjectReference ClickedObject;

    public void InspectObject()
    {
        var doorLockUse = ClickedObject.Variable.Value.GetComponent<DoorLockUse>();
        DialogueTextName.Variable.Value = DialogueTextMapper.GetDialogueVariableByTag( ClickedObjectName.Variable.Value, doorLockUse.Locked ? 0 : 1);
        ShowNotificationEvent.Raise();
    }
}
