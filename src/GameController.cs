/*
 * Responds to game events by showing or hiding the HUD canvas and enabling or disabling keyboard
 * camera panning. StartDialogue builds a dialogue from the key stored in the shared name variable
 * and raises the dialogue event.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public GameObject HUDCanvas;
    public GameObject Camera;
    public GameObject DialogueManager;
    public StringReference DialogueTextName;
    public DialogueReference DialogueObject;
    public GameEvent DialogueEvent;

    public void EnableHUD()
    {
        HUDCanvas.SetActive(true);
    }

    public void DisableHUD()
    {
        HUDCanvas.SetActive(false);
    }

    public void EnableCamera()
    {
        Camera.GetComponent<CameraKeyMovement>().enabled = true;
    }

    public void DisableCamera()
    {
        Camera.GetComponent<CameraKeyMovement>().enabled = false;
    }
    public void StartDialogue()
    {
        DisableHUD();
        DisableCamera();
        DialogueManager.SetActive(true);

        // Stored before the event is raised so that listeners reading the shared variable see the
        // new sentences; an unknown key gives an empty array.
        DialogueObject.Variable.Value = new Dialogue
        {
            name = string.Empty,
            sentences = HudInspection.GetDialogue(DialogueTextName.Variable.Value),
        };
        DialogueEvent.Raise();
    }

    public void CloseDialogue()
    {
        EnableHUD();
        EnableCamera();
    }
}
