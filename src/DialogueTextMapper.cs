/*
 * Maps a clicked object's tag and a progression number to a dialogue key from Constants, which
 * HudInspection later turns into sentences. Unknown tags, and progression values with no case,
 * yield an empty string.
 */
using UnityEngine;
using static Constants;

public static class DialogueTextMapper
{
    /// <summary>
    /// Returns the key sprite path for the key item's name and an empty string for any other name;
    /// progression is not read.
    /// </summary>
    public static string GetDialogueVariableByName(string name, int progression)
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

    public static string GetDialogueVariableByTag(string name, int progression)
    {
        string dialogue = string.Empty;
        switch (name)
        {
            case KEY_OBJ_TAG:
                dialogue = Constants.DIALOGUE_NORMAL_KEY_VAR;
                break;
            case LOCK_OBJ_TAG:
                dialogue = lockDialogue(progression);
                break;
            case CRYPTEX_SUBMIT_OBJ_TAG:
                dialogue = CryptexSubmitDialogue(progression);
                break;
        }

        return dialogue;
    }

    /// <summary>
    /// 0 means still locked and 1 unlocked, matching the argument DoorLockInspect passes.
    /// </summary>
    private static string lockDialogue(int progression)
    {
        if (progression == 0)
        {
            return Constants.DIALOGUE_LOCKED_VAR;
        }

        if (progression == 1)
        {
            return Constants.DIALOGUE_UNLOCKED_VAR;
        }

        return string.Empty;
    }

    private static string CryptexSubmitDialogue(int progression)
    {
        // CryptexButtonClicked passes 1 for a wrong answer; no other value has text.
        if (progression == 1)
        {
            return Constants.DIALOGUE_INCORRECT_PUZZLE_ANSWER_VAR;
        }

        return string.Empty;
    }
}
