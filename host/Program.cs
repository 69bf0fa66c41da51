/*
 * Runs level one as a console game. Main builds a LevelOne and prints its state, then for each
 * typed line runs a command through Run and prints the state again through Show. Commands run
 * frames through Engine.Step, and input set in Input beforehand lasts for that frame, or for the
 * frames asked by hold. A malformed command prints the usage text instead of the state. The loop
 * stops on quit, at end of input, or once a script has called Application.Quit.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays level one from typed commands and prints, after each, what the screen shows. It does the
/// engine's part only: frames, clicks and keys.
/// </summary>
public static class Program
{
    private const string Usage = "commands: click <object>, hold <A|D|Return> <frames>, press <A|D|Return>, leftclick <screen x>, wait <frames>, quit";

    public static void Main()
    {
        var level = new LevelOne();
        bool quit = false;
        // Application.Quit raises quitting during a frame. The state is still printed for that
        // command, then the loop ends before reading another line.
        Application.quitting += () => quit = true;
        Console.WriteLine("Level one. " + Usage);
        Show(level);

        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so extra spaces between words are ignored and a blank
            // line is skipped.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "quit")
            {
                break;
            }
            try
            {
                Run(words);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine(Usage);
                continue;
            }
            Show(level);
        }
        if (quit)
        {
            Console.WriteLine("The game has quit.");
        }
    }

    private static void Run(string[] words)
    {
        switch (words[0])
        {
            case "click":
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine("no active object named " + words[1]);
                }
                // The frame runs even when no object was found; Step with null delivers no click.
                Engine.Step(target);
                break;
            case "hold":
                // "hold d 30" (case ignored) keeps D held for 30 frames, half a second at 1/60 s
                // each, then releases it. A count of 0 runs no frame.
                KeyCode held = Enum.Parse<KeyCode>(words[1], true);
                int frames = int.Parse(words[2]);
                Input.heldKeys.Add(held);
                Frames(frames);
                Input.heldKeys.Remove(held);
                break;
            case "press":
                // Pressed for one frame only: Step clears pressedKeys at its end. GetKey also
                // reports the key during that frame.
                Input.pressedKeys.Add(Enum.Parse<KeyCode>(words[1], true));
                Engine.Step();
                break;
            case "leftclick":
                // The y is fixed at mid-screen, 540 of 1080. The x is parsed with the invariant
                // culture, so the decimal separator is always a dot.
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), Screen.height / 2f, 0);
                Input.leftButtonPressed = true;
                Engine.Step();
                break;
            case "wait":
                Frames(int.Parse(words[1]));
                break;
            default:
                throw new FormatException();
        }
    }

    private static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step();
        }
    }

    private static void Show(LevelOne level)
    {
        Console.WriteLine("camera x " + X(level.MainCamera) + ", follow camera x " + X(level.FollowCamera) + ", player x " + X(level.Player));
        // Lists sprites of active objects only. A null sprite, which Resources.Load gives for a
        // missing file, prints as none.
        Console.WriteLine("sprites: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<SpriteRenderer>().Select(r => r.gameObject.name + " " + Name(r.sprite))));
        if (level.HUDCanvas.activeInHierarchy)
        {
            bool pictureShown = level.Picture.enabled && level.Picture.gameObject.activeInHierarchy;
            // Every child of the inventory row must have a RectTransform and an Image. Cast throws
            // on a plain Transform.
            var icons = level.InventoryRow.transform.Cast<RectTransform>()
                .Select(icon => Name(icon.GetComponent<UnityEngine.UI.Image>().sprite) + " at x " + icon.anchoredPosition.x);
            Console.WriteLine("HUD: picture " + (pictureShown ? Name(level.Picture.sprite) : "hidden") + "; inventory: " + string.Join(", ", icons));
        }
        else
        {
            Console.WriteLine("HUD: hidden");
        }
        if (level.DialogueManager.activeInHierarchy)
        {
            Console.WriteLine("dialogue: " + level.DialogueText.text);
        }
        if (level.CryptexPanel.activeInHierarchy)
        {
            Console.WriteLine("cryptex: " + string.Join(" ", level.Wheels.Select(wheel => wheel.text)));
        }
    }

    private static string X(GameObject gameObject)
    {
        // Two decimals in the invariant culture: 2.5 prints as 2.50.
        return gameObject.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture);
    }

    private static string Name(Sprite sprite)
    {
        return sprite == null ? "none" : sprite.name;
    }
}
