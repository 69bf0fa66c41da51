/*
 * Drives level one through the engine's step loop and checks what the player sees after selecting,
 * inspecting, reading dialogue, taking the key, using the lock, working the cryptex, toggling the
 * door, panning the camera, walking, following and opening the menu. The constructor clears the
 * static inventory before building a fresh level, so no test sees items another test took.
 * Parallel runs are turned off because the inventory and the Input key sets are static and shared.
 * Small helpers turn a click, a key press or a held key into engine steps, and TakeKey and
 * OpenCryptex chain them into the setups later tests start from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md, each on level one as the host builds it.
/// </summary>
public class LevelOneTests
{
    private readonly LevelOne level;

    public LevelOneTests()
    {
        // The reset runs before the level is built, so the level and the test both start from zero
        // items.
        ResetInventory();
        level = new LevelOne();
    }

    /// <summary>
    /// Inventory is static, so each test starts it empty.
    /// </summary>
    internal static void ResetInventory()
    {
        // Both private static fields are replaced through reflection: the dictionary with a new
        // empty one and the count with zero.
        typeof(Inventory).GetField("items", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Dictionary<string, int>());
        typeof(Inventory).GetField("inventoryCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
    }

    private CameraKeyMovement CameraMovement => level.MainCamera.GetComponent<CameraKeyMovement>();

    /// <summary>
    /// Gives null whenever the dialogue manager is not active in the hierarchy, which the tests
    /// read as no dialogue showing.
    /// </summary>
    private string Dialogue => level.DialogueManager.activeInHierarchy ? level.DialogueText.text : null;

    private static void Click(string name)
    {
        Engine.Step(GameObject.Find(name));
    }

    private static void Press(KeyCode key)
    {
        Input.pressedKeys.Add(key);
        Engine.Step();
    }

    private static void Hold(KeyCode key, int frames)
    {
        Input.heldKeys.Add(key);
        for (int i = 0; i < frames; i++)
        {
            Engine.Step();
        }
        // Unlike Press, the held key is taken out after the loop, so later steps see it released.
        Input.heldKeys.Remove(key);
    }

    private static void TakeKey()
    {
        Click("Key");
        Click("Take");
    }

    /// <summary>
    /// Takes the key, uses it on the lock, closes the unlock dialogue with Return, and then Use
    /// again brings up the cryptex panel the later tests work in.
    /// </summary>
    private static void OpenCryptex()
    {
        TakeKey();
        Click("Lock");
        Click("Use");
        Press(KeyCode.Return);
        Click("Use");
    }

    [Fact]
    public void SelectShowsTheClickedObjectsPicture()
    {
        Click("Key");
        // The picture follows the most recently clicked object.
        Assert.Equal("Sprites/NormalKey", level.Picture.sprite.name);
        Click("Lock");
        Assert.Equal("Sprites/DoorLock", level.Picture.sprite.name);
    }

    [Fact]
    public void InspectStartsTheSelectedObjectsDialogueAndNothingWithoutSelection()
    {
        // With nothing selected, Inspect leaves the HUD up and starts no dialogue.
        Click("Inspect");
        Assert.True(level.HUDCanvas.activeSelf);
        Assert.Null(Dialogue);

        Click("Lock");
        Click("Inspect");
        Assert.Equal("This looks locked.", Dialogue);
        // While a dialogue runs, the HUD is hidden and camera key movement is off.
        Assert.False(level.HUDCanvas.activeSelf);
        Assert.False(CameraMovement.enabled);
    }

    [Fact]
    public void ReturnShowsEachSentenceThenGivesControlBack()
    {
        // Return before any dialogue has started ends the empty one.
        level.DialogueManager.SetActive(true);
        Press(KeyCode.Return);
        Assert.False(level.DialogueManager.activeSelf);

        Click("Key");
        Click("Inspect");
        Assert.Equal(Constants.TestInspectionString[0], Dialogue);
        // Two presses move from sentence 0 to sentence 2, and the third press below goes past the
        // last one, so the test expects three inspection sentences.
        Press(KeyCode.Return);
        Press(KeyCode.Return);
        Assert.Equal(Constants.TestInspectionString[2], Dialogue);

        Press(KeyCode.Return);
        Assert.False(level.DialogueManager.activeSelf);
        Assert.True(level.HUDCanvas.activeSelf);
        Assert.True(level.ClickedImagePanel.activeSelf);
        Assert.True(CameraMovement.enabled);

        // A manager set to its own constant dialogue shows that one.
        var manager = level.DialogueManager.GetComponent<DialogueManager>();
        manager.sentenceReference = new DialogueReference { ConstantValue = new Dialogue { sentences = new[] { "Hello." } } };
        level.DialogueManager.SetActive(true);
        manager.StartDialogue();
        Assert.Equal("Hello.", Dialogue);
    }

    [Fact]
    public void TakeMovesTheKeyIntoTheInventoryButNotTheLock()
    {
        Click("Lock");
        // Take on the lock does nothing: the count stays 0 and the lock stays in the scene.
        Click("Take");
        Assert.Equal(0, Inventory.GetItemCount());
        Assert.NotNull(GameObject.Find("Lock"));

        TakeKey();
        // One unit is stored under KEY_OBJ_TAG, and the inventory row gets exactly one icon,
        // carrying the key's sprite.
        Assert.Equal(1, Inventory.GetAllItems()[Constants.KEY_OBJ_TAG]);
        Transform icon = Assert.Single(level.InventoryRow.transform.Cast<Transform>());
        Assert.Equal("Sprites/NormalKey", icon.GetComponent<Image>().sprite.name);
        Assert.True(level.Key == null);
        Assert.False(level.Picture.enabled);
    }

    [Fact]
    public void UseOnTheLockNeedsTheKeyThenOpensTheCryptex()
    {
        Click("Lock");
        Click("Use");
        // Without the key, Use gives the refusal dialogue, and Return closes it before the key is
        // taken.
        Assert.Equal("This cannot be used.", Dialogue);
        Press(KeyCode.Return);

        TakeKey();
        Click("Lock");
        Click("Use");
        Assert.Equal("Locked is opened.", Dialogue);
        Assert.Equal("Sprites/LockOpened", level.Lock.GetComponent<SpriteRenderer>().sprite.name);
        // Using the key on the lock spends it, so the inventory row ends up empty.
        Assert.Empty(level.InventoryRow.transform.Cast<Transform>());
        Press(KeyCode.Return);
        // With the key spent, clicking the door leaves it closed.
        Click("Door");
        Assert.Equal("Sprites/ClosedDoor", level.Door.GetComponent<SpriteRenderer>().sprite.name);

        Click("Use");
        Assert.True(level.CryptexPanel.activeSelf);
        Assert.False(level.HUDCanvas.activeSelf);
        Assert.False(CameraMovement.enabled);
    }

    [Fact]
    public void CryptexRejectsAWrongCombinationAndCancelGivesControlBack()
    {
        OpenCryptex();
        // Submitting the untouched wheels counts as wrong: the panel closes and the rejection
        // dialogue shows.
        Click("Submit");
        Assert.False(level.CryptexPanel.activeSelf);
        Assert.Equal("The combination is incorrect.", Dialogue);
        Press(KeyCode.Return);

        Click("Use");
        Click("Cancel");
        Assert.False(level.CryptexPanel.activeSelf);
        Assert.True(level.HUDCanvas.activeSelf);
        Assert.True(CameraMovement.enabled);
    }

    [Fact]
    public void CryptexQuitsTheGameOnCBB()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        // Quitting is observed through the handler, which is removed after Submit so later tests
        // do not set this flag.
        Application.quitting += onQuit;
        OpenCryptex();
        // Wheel one goes up twice (A to C) and wheels two and three once each (A to B), which
        // gives C B B.
        foreach (string arrow in new[] { "Wheel1Up", "Wheel1Up", "Wheel2Up", "Wheel3Up" })
        {
            Click(arrow);
        }
        Assert.Equal("C B B", string.Join(" ", level.Wheels.Select(wheel => wheel.text)));
        Click("Submit");
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void DoorOpensOnlyWithTheKeyThenToggles()
    {
        Func<string> doorSprite = () => level.Door.GetComponent<SpriteRenderer>().sprite.name;
        // Before the key is taken the door stays closed; once the key is held, each click toggles
        // it.
        Click("Door");
        Assert.Equal("Sprites/ClosedDoor", doorSprite());

        TakeKey();
        Click("Door");
        Assert.Equal("Sprites/OpenDoor", doorSprite());
        Click("Door");
        Assert.Equal("Sprites/ClosedDoor", doorSprite());
        Click("Door");
        Assert.Equal("Sprites/OpenDoor", doorSprite());
    }

    [Fact]
    public void HoldingAOrDPansTheCameraToTheLevelsEdgeUnlessStopped()
    {
        Hold(KeyCode.D, 10);
        // Ten steps at CAMERA_SPEED, with each step taken as one sixtieth of a second, compared to
        // three decimal places.
        Assert.Equal(Constants.CAMERA_SPEED * 10 / 60, level.MainCamera.transform.position.x, 3);
        Hold(KeyCode.A, 1000);
        // Half the visible width as the test takes it, 10 × 1920 / 1080 ≈ 17.78, so after a long
        // hold of A the camera centre rests that far right of LevelOneBoundary.X.
        float halfWidth = 10f * 1920 / 1080;
        Assert.Equal(Constants.LevelOneBoundary.X + halfWidth, level.MainCamera.transform.position.x, 3);

        Click("Key");
        Click("Inspect");
        // During a dialogue, holding D leaves the camera where it was.
        Hold(KeyCode.D, 10);
        Assert.Equal(Constants.LevelOneBoundary.X + halfWidth, level.MainCamera.transform.position.x, 3);
    }

    [Fact]
    public void LeftClickWalksThePlayerToThePointAndStops()
    {
        // Three quarters across the screen is half the camera's half width right of its centre.
        Input.mousePosition = new Vector3(1440, 540, 0);
        // The button stays pressed for all 300 steps; the range allows an overshoot of 5/60, one
        // step of travel at five units per second.
        Input.leftButtonPressed = true;
        for (int i = 0; i < 300; i++)
        {
            Engine.Step();
        }
        // Half of 17.78, about 8.89 units right of the start.
        float target = 10f * 1920 / 1080 / 2;
        Assert.InRange(level.Player.transform.position.x, target, target + 5f / 60);
    }

    [Fact]
    public void FollowCameraKeepsThePlayersX()
    {
        level.Player.transform.position = new Vector3(3, 2, 0);
        Engine.Step();
        // Only x follows the player; y stays 0 and z stays -10 even though the player sits at y =
        // 2.
        Assert.Equal(new Vector3(3, 0, -10), level.FollowCamera.transform.position);
    }

    [Fact]
    public void ClickingTheMenuFlagsItOpenAndLogs()
    {
        // Console output is redirected only around the click and is restored before the asserts
        // read it.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        Click("Menu");
        Console.SetOut(console);
        Assert.True(level.Menu.GetComponent<OpenMenu>().MenuOpen);
        Assert.Contains("open menu", output.ToString());
    }
}
