/*
 * Holds the shared literals the other scripts match against: the inventory limit, dialogue keys,
 * object tags, sprite paths, the text arrays behind each dialogue key, the cryptex answer and the
 * level bounds. Dialogue keys are written into a shared string variable and later turned into
 * sentence arrays, so a key string and its text array must be changed together.
 */
using UnityEngine;


public static class Constants
{
    /// <summary>
    /// Caps the total count of held items across all names, not the number of distinct names.
    /// </summary>
    public const int MAX_INVENTORY_SIZE = 5;
    public const float CAMERA_SPEED = 15f;

    // possible dialogues to set optimisation
    public const string DIALOGUE_CANNOT_USE_VAR = "CannotUseObj";
    /// <summary>
    /// Has the same text as KEY_OBJ_TAG, so code that compares strings cannot tell the two apart.
    /// </summary>
    public const string DIALOGUE_NORMAL_KEY_VAR = "Key";
    public const string DIALOGUE_LOCKED_VAR = "Locked";
    public const string DIALOGUE_UNLOCKED_VAR = "Unlocked";

    // dialogues for puzzles
    public const string DIALOGUE_INCORRECT_PUZZLE_ANSWER_VAR = "IncorrectPuzzle";

    // item names
    public const string KeyObjectName = "key2";

    // item tags
    public const string KEY_OBJ_TAG = "Key";
    public const string LOCK_OBJ_TAG = "Lock";
    public const string CRYPTEX_SUBMIT_OBJ_TAG = "CryptexSubmit";

    // sprite names
    public const string KeySprite = "Sprites/NormalKey";

    // dialogue constants
    public static readonly string[] TestInspectionString = { "This is a test for inspection string 1.............", "This is a test for inspection string 2.............", "This is a test for inspection string 3" };
    public static readonly string[] IncorrectPuzzleString = { "The combination is incorrect." };
    public static readonly string[] LockedString = { "This looks locked." };
    public static readonly string[] UnlockedString = { "Locked is opened." };
    public static readonly string[] CannotUseString = { "This cannot be used." };

    public static readonly string[] UnlockedInspectString = { "This looks unlocked.", "There seems to be something else there." };

    // puzzles constants
    public static readonly string[] LevelOneCryptex = { "C", "B", "B" };

    // level boundary constants
    public static readonly Rectangle LevelOneBoundary = new Rectangle
    {
        X = -38.37f,
        Y = 13.29f,
        Width = 76.76f,
        Height = 23.76f
    };

    // Enums
    public enum DoorState
    {
        Open, Closed, Locked
    }

    // structs
    public struct Rectangle
    {
        /// <summary>
        /// X is the left edge and Width the horizontal span; CameraKeyMovement reads only these two
        /// fields.
        /// </summary>
        public float X;
        public float Y;
        public float Width;
        public float Height;
    }
}
