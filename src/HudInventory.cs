/*
 * Builds the HUD's inventory row: each held item gets a 100-by-100 image anchored to the top-left
 * of this object, placed 100 units further right per slot. AddItem creates one image for a
 * takeable selected object and then destroys the world object. RedrawItems destroys all images and
 * rebuilds one for each name with a positive count in the static Inventory.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HudInventory : MonoBehaviour
{
    List<GameObject> InventoryItems = new List<GameObject>();

    public StringReference ClickedButtonName;
    public StringReference ClickedObjectName;
    public ObjectReference SelectedObject;

    public void AddItem()
    {
        ObjectAttributes attribute = SelectedObject.Variable.Value.GetComponent<ObjectAttributes>();

        if (attribute != null && attribute.CanTakeObject)
        {
            GameObject img = new GameObject();
            img.name = SelectedObject.Variable.Value.tag + "Inventory";
            Image UIImage = img.AddComponent<Image>();

            UIImage.sprite = Resources.Load<Sprite>(SpriteMapper.GetSpriteByTag(SelectedObject.Variable.Value.tag));
            RectTransform trans = img.GetComponent<RectTransform>();
            trans.SetParent(transform);
            trans.anchorMax = new Vector2(0, 1);
            trans.anchorMin = new Vector2(0, 1);
            // With anchors and pivot at the top-left corner, the slot's corner sits at the
            // parent's top-left, so the x of anchoredPosition alone places the slot.
            trans.sizeDelta = new Vector2(100, 100);
            trans.pivot = new Vector2(0, 1);
            trans.localScale = new Vector3(1, 1, 1);
            trans.localPosition = new Vector3(0, 0, 15);

            // The slot index is the number of distinct names in the Inventory, including names
            // whose count has fallen to zero, so x is that count times 100.
            int size = Inventory.GetItemCount();
            trans.anchoredPosition = new Vector2(size * 100, 0);

            img.SetActive(true);
            Destroy(SelectedObject.Variable.Value);
        }
    }

    public void RedrawItems()
    {
        clearAllInventoryObjects();
        int counter = 0;
        foreach (KeyValuePair<string, int> kvp in Inventory.GetAllItems())
        {
            if (kvp.Value > 0)
            {
                GameObject img = new GameObject();
                img.name = kvp.Key + "Inventory";
                Image UIImage = img.AddComponent<Image>();

                UIImage.sprite = Resources.Load<Sprite>(SpriteMapper.GetSpriteByTag(kvp.Key));
                RectTransform trans = img.GetComponent<RectTransform>();
                trans.SetParent(transform);
                trans.anchorMax = new Vector2(0, 1);
                trans.anchorMin = new Vector2(0, 1);
                trans.sizeDelta = new Vector2(100, 100);
                trans.pivot = new Vector2(0, 1);
                trans.localScale = new Vector3(1, 1, 1);
                trans.localPosition = new Vector3(0, 0, 15);
                // Only names with a positive count take a slot, and counter advances only when an
                // image is made, so used-up items leave no gap.
                trans.anchoredPosition = new Vector2(counter * 100, 0);
                img.SetActive(true);
                counter++;
            }
        }
    }

    private void clearAllInventoryObjects()
    {
        foreach (Transform child in transform)
        {
            // Children are destroyed at the end of the frame, so for the rest of this frame the
            // old images sit alongside the new ones.
            Destroy(child.gameObject);
        }
    }
}
