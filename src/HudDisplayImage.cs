/*
 * Shows the HUD image for the selected object, picking a sprite by the selected name, and hides
 * the image again once a takeable object is removed.
 */
using UnityEngine;
using UnityEngine.UI;

public class HudDisplayImage : MonoBehaviour
{
    public StringReference SelectedObjectName;
    public ObjectReference SelectedObject;

    public Image UIImage;

    // Start is called before the first frame update
    void Start()
    {
    }


    public void SetSelectedObjectImage()
    {
        UIImage.enabled = true;
        if (SelectedObject != null)
        {
            var name = SelectedObjectName.Value;

            // Only the key and lock names load a sprite; any other name leaves the previous sprite
            // in place while the image is enabled.
            switch (name)
            {
                case Constants.KEY_OBJ_TAG:
                    UIImage.sprite = Resources.Load<Sprite>(Constants.KeySprite);
                    break;
                case Constants.LOCK_OBJ_TAG:
                    UIImage.sprite = Resources.Load<Sprite>("Sprites/DoorLock");
                    break;
            }
        }
    }

    public void RemoveSelectedImage()
    {
        // Requires an object to be selected; only a takeable one hides the image.
        ObjectAttributes attribute = SelectedObject.Variable.Value.GetComponent<ObjectAttributes>();
        if (attribute != null && attribute.CanTakeObject)
        {
            UIImage.enabled = false;
        }
    }
}
