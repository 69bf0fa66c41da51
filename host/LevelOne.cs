/*
 * Builds level one by hand: it creates the shared variable and event assets, then the cameras,
 * player, HUD, dialogue manager, cryptex panel, game controller and clicked objects, and wires
 * each script's fields to the same asset instances. Every object goes through Create, which leaves
 * it inactive and records it in creation order. Only after all fields are set does the closing
 * loop activate the objects, parents before children, and Engine.Step run the first frame.
 * GameEventListener components bind each event asset to the methods that answer it. The public
 * fields are the host program's handles for printing the screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Level one as its scene holds it, with the real scripts and their inspector values set before the
/// objects are enabled. Building it loads it in place of any earlier scene and runs its first frame.
/// </summary>
public class LevelOne
{
    public readonly GameObject MainCamera;
    public readonly GameObject FollowCamera;
    public readonly GameObject Player;
    public readonly GameObject Key;
    public readonly GameObject Lock;
    public readonly GameObject Door;
    public readonly GameObject Menu;
    public readonly GameObject HUDCanvas;
    public readonly GameObject ClickedImagePanel;
    public readonly GameObject InventoryRow;
    public readonly GameObject DialogueManager;
    public readonly GameObject CryptexPanel;
    public readonly Image Picture;
    public readonly Text DialogueText;
    public readonly Text[] Wheels = new Text[3];

    private readonly List<GameObject> created = new List<GameObject>();

    public LevelOne()
    {
        // Also clears held keys, pressed keys and the mouse button left from an earlier run, so no
        // input carries over into the new level.
        Engine.Reset();
        // The screen size feeds Camera.ScreenToWorldPoint. With aspect 1920/1080 ≈ 1.78 and
        // orthographic size 10, a main camera at x 0 maps screen x 1440 to world x
        // (1440/1920·2−1)·10·1.78 ≈ 8.89.
        Screen.width = 1920;
        Screen.height = 1080;

        // Shared assets.
        var clickedObjectTag = ScriptableObject.CreateInstance<StringVariable>();
        // Each asset is made once and passed to every script that needs it through Shared, so all
        // those scripts hold the same instance. clickedObjectTag and clickedButtonName are
        // separate assets even though both hold strings.
        var clickedButtonName = ScriptableObject.CreateInstance<StringVariable>();
        var dialogueKey = ScriptableObject.CreateInstance<StringVariable>();
        var clickedObject = ScriptableObject.CreateInstance<ObjectVariable>();
        var dialogue = ScriptableObject.CreateInstance<DialogueVariable>();
        // disableHUDEvent and disableCameraEvent are handed only to DoorLockUse.
        // objectClickedEvent reaches the key and the lock through Item.
        var objectClickedEvent = ScriptableObject.CreateInstance<GameEvent>();
        var inspectEvent = ScriptableObject.CreateInstance<GameEvent>();
        var useEvent = ScriptableObject.CreateInstance<GameEvent>();
        var takeEvent = ScriptableObject.CreateInstance<GameEvent>();
        var notificationEvent = ScriptableObject.CreateInstance<GameEvent>();
        var dialogueEvent = ScriptableObject.CreateInstance<GameEvent>();
        var enableHUDEvent = ScriptableObject.CreateInstance<GameEvent>();
        var disableHUDEvent = ScriptableObject.CreateInstance<GameEvent>();
        var enableCameraEvent = ScriptableObject.CreateInstance<GameEvent>();
        var disableCameraEvent = ScriptableObject.CreateInstance<GameEvent>();

        // Names matter: the host's click command looks objects up by name, and GameObject.Find
        // returns only active ones. So "click Key" finds the key, but "click Submit" finds nothing
        // while the cryptex panel is inactive.
        MainCamera = Create("Main Camera", "MainCamera");
        MainCamera.transform.position = new Vector3(0, 0, -10);
        Camera camera = MainCamera.AddComponent<Camera>();
        camera.orthographicSize = 10;
        // The movement script is given the Camera on its own object, the one whose
        // orthographicSize was just set to 10.
        var keyMovement = MainCamera.AddComponent<CameraKeyMovement>();
        keyMovement.Speed = new FloatReference { ConstantValue = Constants.CAMERA_SPEED };
        keyMovement.camera = camera;

        // Left Untagged, so Camera.main, which picks the active camera tagged MainCamera, resolves
        // only to the main camera. Both cameras have size 10.
        FollowCamera = Create("Follow Camera");
        FollowCamera.AddComponent<Camera>().orthographicSize = 10;
        FollowCamera.AddComponent<CameraPlayerLockMovement>();

        // Each frame the engine moves the Rigidbody2D's transform by velocity × deltaTime. For
        // example, a velocity of 3 along x moves the player 0.05 per frame at 1/60 s.
        Player = Create("Player", "Player");
        Player.AddComponent<PlayerMovement>();
        Player.AddComponent<Rigidbody2D>();

        // The HUD: buttons, the selected picture and the inventory row.
        HUDCanvas = Create("HUD");
        var hud = HUDCanvas.AddComponent<HudController>();
        hud.ShowNotificationEvent = notificationEvent;
        // A fresh reference of its own, not tied to any of the shared assets.
        hud.DialogueTextProgression = new IntegerReference();
        hud.DialogueTextName = Shared(dialogueKey);
        hud.ClickedButtonName = Shared(clickedButtonName);
        hud.ClickedObjectName = Shared(clickedObjectTag);
        hud.ClickedObject = Shared(clickedObject);
        // Each of the three buttons gets its own event but the same clicked-button-name asset as
        // the HUD and the inventory. The button's object name is the word typed by the host, e.g.
        // "click Use".
        foreach (var (name, buttonEvent) in new[] { ("Inspect", inspectEvent), ("Use", useEvent), ("Take", takeEvent) })
        {
            var button = Create(name, parent: HUDCanvas).AddComponent<UIButtonClick>();
            button.Event = buttonEvent;
            button.SelectedObjectName = Shared(clickedButtonName);
        }
        ClickedImagePanel = Create("ClickedImagePanel", parent: HUDCanvas);
        GameObject selectedImage = Create("SelectedImage", parent: ClickedImagePanel);
        // Adding the Image turns SelectedImage's Transform into a RectTransform. The display is
        // given the same Image the host reads as Picture.
        Picture = selectedImage.AddComponent<Image>();
        var display = selectedImage.AddComponent<HudDisplayImage>();
        display.SelectedObjectName = Shared(clickedObjectTag);
        display.SelectedObject = Shared(clickedObject);
        display.UIImage = Picture;
        InventoryRow = Create("Inventory", parent: HUDCanvas);
        // The inventory shares the clicked button name, the clicked object tag and the clicked
        // object with the HUD controller. It shares the tag and the object with the display as
        // well.
        var inventory = InventoryRow.AddComponent<HudInventory>();
        inventory.ClickedButtonName = Shared(clickedButtonName);
        inventory.ClickedObjectName = Shared(clickedObjectTag);
        inventory.SelectedObject = Shared(clickedObject);

        // The dialogue manager starts inactive, with its listener on its own object.
        DialogueManager = Create("DialogueManager");
        // The dialogue Text sits on the manager's own object, so the host shows it only while that
        // object is active.
        DialogueText = DialogueManager.AddComponent<Text>();
        var manager = DialogueManager.AddComponent<DialogueManager>();
        manager.sentenceReference = Shared(dialogue);
        manager.ClickedImagePanel = ClickedImagePanel;
        manager.textfield = DialogueText;
        manager.EnableHUDEvent = enableHUDEvent;
        manager.EnableCameraEvent = enableCameraEvent;
        // Only dialogueEvent's listener sits outside the controller object.
        Listen(DialogueManager, dialogueEvent, manager.StartDialogue);

        // The cryptex panel starts inactive: three wheels with an up and a down arrow each.
        CryptexPanel = Create("Cryptex");
        // For i = 0 the wheel is named "Wheel1" and its arrows "Wheel1Up" and "Wheel1Down". Every
        // wheel starts at "A".
        for (int i = 0; i < Wheels.Length; i++)
        {
            GameObject wheel = Create("Wheel" + (i + 1), parent: CryptexPanel);
            Wheels[i] = wheel.AddComponent<Text>();
            Wheels[i].text = "A";
            wheel.AddComponent<SymbolChange>().textDisplay = Wheels[i];
            foreach (bool isUp in new[] { true, false })
            {
                // The arrows are siblings of the wheel under CryptexPanel, not its children, so
                // they reach it only through TargetTextObj.
                var arrow = Create(wheel.name + (isUp ? "Up" : "Down"), parent: CryptexPanel).AddComponent<CryptexArrowButtonClicked>();
                arrow.isUp = isUp;
                arrow.TargetTextObj = wheel;
            }
        }
        // Two buttons, Submit then Cancel. IsSubmit and IsCancel are always opposite. Both get the
        // wheels in order (Text1 = Wheel1 through Text3 = Wheel3) and the panel itself as Canvas.
        foreach (bool isSubmit in new[] { true, false })
        {
            var button = Create(isSubmit ? "Submit" : "Cancel", parent: CryptexPanel).AddComponent<CryptexButtonClicked>();
            button.IsSubmit = isSubmit;
            button.IsCancel = !isSubmit;
            button.Text1 = Wheels[0];
            button.Text2 = Wheels[1];
            button.Text3 = Wheels[2];
            button.DialogueTextName = Shared(dialogueKey);
            button.Canvas = CryptexPanel;
            button.NotiicationEvent = notificationEvent;
            button.EnableHUDEvent = enableHUDEvent;
            button.EnableCameraEvent = enableCameraEvent;
        }

        // The game controller, with the listeners of the HUD, camera and dialogue events.
        GameObject controllerObject = Create("GameController");
        // The controller gets the main camera, not the follow camera. It gets the same dialogue
        // key and dialogue assets that the lock scripts and the dialogue manager use.
        var controller = controllerObject.AddComponent<GameController>();
        controller.HUDCanvas = HUDCanvas;
        controller.Camera = MainCamera;
        controller.DialogueManager = DialogueManager;
        controller.DialogueTextName = Shared(dialogueKey);
        controller.DialogueObject = Shared(dialogue);
        controller.DialogueEvent = dialogueEvent;
        // These listeners sit on the controller object, which is active from the first frame,
        // while their responses belong to components on the HUD's objects. Several responses to
        // one event are added in the order written: take adds hud.Take, then inventory.AddItem,
        // then display.RemoveSelectedImage.
        Listen(controllerObject, objectClickedEvent, display.SetSelectedObjectImage);
        Listen(controllerObject, inspectEvent, hud.Inspect);
        Listen(controllerObject, useEvent, hud.Use, inventory.RedrawItems);
        Listen(controllerObject, takeEvent, hud.Take, inventory.AddItem, display.RemoveSelectedImage);
        Listen(controllerObject, notificationEvent, controller.StartDialogue);
        Listen(controllerObject, enableHUDEvent, controller.EnableHUD);
        Listen(controllerObject, disableHUDEvent, controller.DisableHUD);
        Listen(controllerObject, enableCameraEvent, controller.EnableCamera);
        Listen(controllerObject, disableCameraEvent, controller.DisableCamera);

        // Scene objects that are clicked: the key, the lock, the door and the menu.
        Key = Item("Key", Constants.KEY_OBJ_TAG, -5, Constants.KeySprite);
        Key.GetComponent<ObjectAttributes>().CanTakeObject = true;
        var keyInspect = Key.AddComponent<NormalKeyInspect>();
        keyInspect.ShowNotificationEvent = notificationEvent;
        keyInspect.DialogueTextName = Shared(dialogueKey);
        keyInspect.ClickedObjectName = Shared(clickedObjectTag);

        // The lock gets both an inspect script and a use script. DoorLockUse is the one given the
        // cryptex panel, the dialogue manager and the two disable events.
        Lock = Item("Lock", Constants.LOCK_OBJ_TAG, 10, "Sprites/DoorLock");
        var lockInspect = Lock.AddComponent<DoorLockInspect>();
        lockInspect.ShowNotificationEvent = notificationEvent;
        lockInspect.DialogueTextName = Shared(dialogueKey);
        lockInspect.ClickedObjectName = Shared(clickedObjectTag);
        lockInspect.ClickedObject = Shared(clickedObject);
        var lockUse = Lock.AddComponent<DoorLockUse>();
        lockUse.DialogueTextName = Shared(dialogueKey);
        lockUse.DialogueObject = Shared(dialogue);
        lockUse.DialogueManager = DialogueManager;
        lockUse.PuzzlePanel = CryptexPanel;
        lockUse.NotificationEvent = notificationEvent;
        lockUse.DisableHUDEvent = disableHUDEvent;
        lockUse.DisableCameraEvent = disableCameraEvent;

        // The door is not built with Item, so it has no ObjectAttributes or ItemClick. A click on
        // it reaches only its Door script, its one MonoBehaviour.
        Door = Create("Door");
        Door.transform.position = new Vector3(15, 0, 0);
        Door.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/ClosedDoor");
        Door.AddComponent<Door>();

        // The menu has no sprite and stays at the origin. A click on it reaches only OpenMenu.
        Menu = Create("Menu");
        Menu.AddComponent<OpenMenu>();

        // Runs in creation order, so each parent is activated before its children. The cryptex
        // panel's wheels, arrows and buttons get activeSelf true here but stay out of the
        // hierarchy until the panel itself is activated, which brings them in together.
        foreach (GameObject gameObject in created)
        {
            gameObject.SetActive(gameObject != DialogueManager && gameObject != CryptexPanel);
        }
        Engine.Step();

        // Helper for the key and the lock. It captures the click event and the shared tag and
        // object assets, and points the ItemClick's obj at the item itself.
        GameObject Item(string name, string tag, float x, string sprite)
        {
            GameObject item = Create(name, tag);
            item.transform.position = new Vector3(x, 0, 0);
            item.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(sprite);
            item.AddComponent<ObjectAttributes>();
            var click = item.AddComponent<ItemClick>();
            click.obj = item;
            click.Event = objectClickedEvent;
            click.SelectedObjectName = Shared(clickedObjectTag);
            click.SelectedObject = Shared(clickedObject);
            return item;
        }
    }

    /// <summary>
    /// Made inactive, so that its inspector values are set before it is enabled.
    /// </summary>
    private GameObject Create(string name, string tag = "Untagged", GameObject parent = null)
    {
        // Made inactive first, so adding components sends no OnEnable before their fields are set.
        // SetParent then keeps the world position, which is the origin here, since no parent has
        // been moved when its children are created.
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.SetActive(false);
        gameObject.transform.SetParent(parent?.transform);
        // This list's order is the order in which the closing loop activates objects.
        created.Add(gameObject);
        return gameObject;
    }

    /// <summary>
    /// Each listener gets a fresh UnityEvent. Responses are added in the order given.
    /// </summary>
    private static void Listen(GameObject gameObject, GameEvent gameEvent, params UnityAction[] responses)
    {
        var listener = gameObject.AddComponent<GameEventListener>();
        listener.Event = gameEvent;
        listener.Response = new UnityEvent();
        foreach (UnityAction response in responses)
        {
            listener.Response.AddListener(response);
        }
    }

    /// <summary>
    /// Each call makes a new reference object, so no two scripts share a reference; what they share
    /// is the Variable asset passed in, with UseConstant false.
    /// </summary>
    private static StringReference Shared(StringVariable variable)
    {
        return new StringReference { UseConstant = false, Variable = variable };
    }

    private static ObjectReference Shared(ObjectVariable variable)
    {
        return new ObjectReference { UseConstant = false, Variable = variable };
    }

    private static DialogueReference Shared(DialogueVariable variable)
    {
        return new DialogueReference { UseConstant = false, Variable = variable };
    }
}
