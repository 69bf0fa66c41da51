/*
 * Shows a dialogue one sentence at a time: StartDialogue hides the clicked-image panel, queues all
 * sentences from the referenced dialogue and shows the first, and each Return press shows the
 * next. Once the queue is empty, the next step raises the HUD and camera events, shows the panel
 * again and deactivates this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueManager : MonoBehaviour
{
    public DialogueReference sentenceReference;
    public GameObject ClickedImagePanel;
    public Text textfield;

    private Queue<String> sentences = new Queue<String>();

    public GameEvent EnableHUDEvent;
    public GameEvent EnableCameraEvent;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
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
            // Clearing drops any sentences left over from an earlier dialogue that was cut short.
            sentences.Clear();
        }

        foreach (String sentence in sentenceReference.Value.sentences)
        {
            sentences.Enqueue(sentence);
        }

        DisplayNextSentence();
    }

    public void DisplayNextSentence()
    {
        // A dialogue with no sentences ends on the first call, straight from StartDialogue.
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
        this.gameObject.SetActive(false);
    }
}
