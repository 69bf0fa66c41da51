/*
 * Handles the use action on the door lock. While locked, a use activates the dialogue manager and
 * either spends one key to unlock, swapping in the opened sprite, or selects the cannot-use
 * dialogue. The notification event is raised in both cases. Once unlocked, a use hides the HUD,
 * stops camera panning and opens the puzzle panel.
 */
using UnityEngine;

public class DoorLockUse : MonoBehaviour, IObjectUse
{
    public bool Locked;
    public StringReference DialogueTextName;
    public DialogueReference DialogueObject;

    public GameObject DialogueManager;
    public GameObject PuzzlePanel;

    public GameEvent NotificationEvent;

    public GameEvent DisableHUDEvent;
    public GameEvent DisableCameraEvent;

    // Start is called before the first frame update
    void Start()
    {
        // Start resets Locked to true, overriding any value set in the inspector.
        Locked = true;
    }

    public void UseObject()
    {
        if (Locked)
        {
            tryUnlock();
        }
        else
        {
            use();
        }
    }

    private void tryUnlock()
    {
        DialogueManager.SetActive(true);
        // Locked becomes false once the key is used, so this branch is not reached again.
        if (Inventory.HasItem(Constants.KEY_OBJ_TAG))
        {
            Inventory.UseItem(Constants.KEY_OBJ_TAG);
            DialogueTextName.Variable.Value = Constants.DIALOGUE_UNLOCKED_VAR;
            gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/LockOpened");
            Locked = false;
        }
        else
        {
            DialogueTextName.Variable.Value = Constants.DIALOGUE_CANNOT_USE_VAR;
        }
        NotificationEvent.Raise();
    }

    private void use()
    {
        DisableCameraEvent.Raise();
        DisableHUDEvent.Raise();

        PuzzlePanel.SetActive(true);
    }
}
