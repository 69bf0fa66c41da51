/*
 * Toggles a door sprite on click through the Locked, Closed and Open states. It starts Locked and
 * opens only while the inventory holds a key; after that, each click flips between Open and
 * Closed. The trigger callbacks track whether the Player-tagged collider is inside the door's
 * area.
 */
using UnityEngine;
using static Constants;

public class Door : MonoBehaviour
{
    private SpriteRenderer sprite;
    private DoorState state;
    private bool triggered;

    private Sprite openDoor;
    private Sprite closedDoor;

    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();

        // Sprites are loaded by path from a Resources folder; a missing file yields null, and the
        // renderer then shows nothing.
        openDoor = Resources.Load<Sprite>("Sprites/OpenDoor");
        closedDoor = Resources.Load<Sprite>("Sprites/ClosedDoor");
        state = DoorState.Locked;
        triggered = false;
    }

    void OnMouseDown()
    {
        switch (state)
        {
            case DoorState.Closed:
                state = DoorState.Open;
                break;
            case DoorState.Locked:
                // The key is only checked here, not used up, so the inventory count stays the
                // same.
                if (Inventory.HasItem(KEY_OBJ_TAG))
                {
                    state = DoorState.Open;
                }
                break;
            case DoorState.Open:
                state = DoorState.Closed;
                break;
        }

        spriteUpdate(state);

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            triggered = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            triggered = false;
        }
    }

    void spriteUpdate(DoorState state)
    {
        switch (state)
        {
            case DoorState.Closed:
                sprite.sprite = closedDoor;
                break;
            case DoorState.Locked:
                sprite.sprite = closedDoor;
                break;
            case DoorState.Open:
                sprite.sprite = openDoor;
                break;
        }
    }
}
