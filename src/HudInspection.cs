/*
 * Turns a dialogue key into the sentence array the dialogue manager shows, using the text arrays
 * in Constants. An unrecognised key returns an empty array, which leaves the dialogue with nothing
 * to show.
 */
using UnityEngine;
using static Constants;

public static class HudInspection
{
    public static string[] GetDialogue(string name)
    {
        var message = new string[] { };
        switch (name)
        {
            case Constants.DIALOGUE_NORMAL_KEY_VAR:
                // The shared arrays are returned directly, so a caller that writes into the result
                // changes the constant text.
                message = Constants.TestInspectionString;
                break;
            case Constants.DIALOGUE_LOCKED_VAR:
                message = Constants.LockedString;
                break;
            case Constants.DIALOGUE_UNLOCKED_VAR:
                message = Constants.UnlockedString;
                break;
            case Constants.DIALOGUE_INCORRECT_PUZZLE_ANSWER_VAR:
                message = Constants.IncorrectPuzzleString;
                break;
            case Constants.DIALOGUE_CANNOT_USE_VAR:
                message = Constants.CannotUseString;
                break;
        }

        return message;
    }
}
