/*
 * Maps an item's name or tag to the Resources path of its sprite, which HudInventory loads. Both
 * lookups return an empty string for names they do not list.
 */
using UnityEngine;
using static Constants;

public static class SpriteMapper
{
    public static string GetSpriteByName(string name)
    {
        string sprite = string.Empty;
        switch (name)
        {
            case Constants.KeyObjectName:
                sprite = Constants.KeySprite;
                break;
        }

        return sprite;
    }

    public static string GetSpriteByTag(string name)
    {
        string sprite = string.Empty;
        switch (name)
        {
            case Constants.KEY_OBJ_TAG:
                sprite = Constants.KeySprite;
                break;
            case Constants.LOCK_OBJ_TAG:
                sprite = Constants.KeySprite;
                break;
        }

        return sprite;
    }
}
