/*
 * Handles clicks on the cryptex panel's buttons: submit compares the three wheel texts with the
 * stored answer, and cancel restores the HUD and camera and hides the panel. A wrong answer writes
 * the incorrect-puzzle dialogue key into the shared name variable before raising the notification
 * event, so listeners read the key after it is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CryptexButtonClicked : MonoBehaviour
{
    public bool IsSubmit;
    public bool IsCancel;
    public Text Text1;
    public Text Text2;
    public Text Text3;
    public StringReference DialogueTextName;
    public GameObject Canvas;
    public GameEvent NotiicationEvent;
    public GameEvent EnableHUDEvent;
    public GameEvent EnableCameraEvent;

    private void OnMouseDown()
    {
        // Submit is checked first, so a button flagged as both acts as submit.
        if (IsSubmit)
        {
            submitPressed();
        }
        else if (IsCancel)
        {
            cancelPressed();
        }
    }

    private void submitPressed()
    {
        if (ObjectsNotNull())
        {
            if (Text1.text == Constants.LevelOneCryptex[0] && Text2.text == Constants.LevelOneCryptex[1] && Text3.text == Constants.LevelOneCryptex[2])
            {
                // successful 
                Application.Quit();
            }
            else
            {
                DialogueTextName.Variable.Value = DialogueTextMapper.GetDialogueVariableByTag(Constants.CRYPTEX_SUBMIT_OBJ_TAG, 1);
                NotiicationEvent.Raise();

                Canvas.SetActive(false);
            }
        }
    }

    private void cancelPressed()
    {
        EnableHUDEvent.Raise();
        EnableCameraEvent.Raise();
        Canvas.SetActive(false);
    }

    private bool ObjectsNotNull()
    {
        return Text1 != null && Text2 != null && Text3 != null;
    }
}
