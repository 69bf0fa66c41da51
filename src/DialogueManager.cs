using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one sentence at a time; Return advances, and after the last sentence control goes back to
/// the HUD.
/// </summary>
public class DialogueManager : MonoBehaviour
{
    public DialogueReference sentenceReference;
    public GameObject ClickedImagePanel;
    public Text textfield;

    private Queue<String> sentences;

    public GameEvent EnableHUDEvent;
    public GameEvent EnableCameraEvent;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // If Return arrives before StartDialogue has run, the queue is still null here.
            DisplayNextSentence();
        }
    }

    public void StartDialogue()
    {
        ClickedImagePanel.SetActive(false);

        if (sentences == null)
        {
            sentences = new Queue<string>();
        }
        else
        {
            sentences.Clear();
        }

        // Reads the shared asset directly, bypassing UseConstant, so the Variable must be
        // assigned.
        foreach (String sentence in sentenceReference.Variable.Value.sentences)
        {
            sentences.Enqueue(sentence);
        }

        DisplayNextSentence();
    }

    public void DisplayNextSentence()
    {
        // Empty input ends the dialogue at once, so an empty sentence list just closes it.
        if (sentences.Count == 0)
        {
            EndDialogue();
            return;
        }

        string sentence = sentences.Dequeue();
        textfield.text = sentence;
    }

    private void EndDialogue()
    {
        EnableHUDEvent.Raise();
        EnableCameraEvent.Raise();
        ClickedImagePanel.SetActive(true);
        // Deactivating stops Update, so Return is ignored until the manager is reactivated.
        this.gameObject.SetActive(false);
    }
}
