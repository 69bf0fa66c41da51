/*
 * Routes the HUD's Inspect, Use and Take actions to the clicked object held in a shared object
 * variable. Inspect and Use look up a component implementing the matching interface and call it.
 * Take adds the clicked name to the inventory when the object's attributes allow it. With no
 * object clicked, or no matching component, each action does nothing.
 */
using UnityEngine;

using static Constants;

public class HudController : MonoBehaviour
{
    public GameEvent ShowNotificationEvent;
    public IntegerReference DialogueTextProgression;
    public StringReference DialogueTextName;
    public StringReference ClickedButtonName;
    public StringReference ClickedObjectName;
    public ObjectReference ClickedObject;


    public void Inspect()
    {
        if (ClickedObject.Variable.Value != null)
        {
            IObjectInspect inspect = ClickedObject.Variable.Value.GetComponent<IObjectInspect>();
            if(inspect != null)
            {
                inspect.InspectObject();
            }
        }
     }

    public void Use()
    {
        if (ClickedObject.Variable.Value != null)
        {
            IObjectUse use = ClickedObject.Variable.Value.GetComponent<IObjectUse>();
            if (use != null)
            {
                use.UseObject();
            }
        }
    }

    public void Take()
    {
        if (ClickedObject.Variable.Value != null)
        {
            ObjectAttributes attribute = ClickedObject.Variable.Value.GetComponent<ObjectAttributes>();
            if (attribute != null && attribute.CanTakeObject)
            {
                Inventory.AddItem(ClickedObjectName.Variable.Value);
            }
        }
    }
}
