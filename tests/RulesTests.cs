/*
 * Checks the rules the level tests rest on, one at a time: the inventory's limit and use, a game
 * event reaching a listener only while it is enabled, the mappers' answers for unknown tags and
 * stages, and a cryptex wheel wrapping past either end. Each test first resets the shared state it
 * touches, either the inventory or the engine.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the inventory, events, the mappers and the cryptex wheels.
/// </summary>
public class RulesTests
{
    [Fact]
    public void InventoryCapsUnitsAndHoldsNoUsedItem()
    {
        LevelOneTests.ResetInventory();
        for (int i = 0; i < 6; i++)
        {
            Inventory.AddItem("Key");
        }
        // Six adds leave five units.
        Assert.Equal(5, Inventory.GetAllItems()["Key"]);

        Inventory.UseItem("Key");
        Inventory.AddItem("Lock");
        Inventory.AddItem("Lock");
        // After one Key is used, two Lock adds leave one Lock, and the count of two matches the
        // number of distinct items held.
        Assert.Equal(1, Inventory.GetAllItems()["Lock"]);
        Assert.Equal(2, Inventory.GetItemCount());

        for (int i = 0; i < 5; i++)
        {
            Inventory.UseItem("Key");
        }
        // Using more than is held stops at zero, not below; the entry remains at 0, yet HasItem
        // reports false.
        Assert.Equal(0, Inventory.GetAllItems()["Key"]);
        Assert.False(Inventory.HasItem("Key"));
    }

    [Fact]
    public void GameEventCallsAnEnabledListenerOnce()
    {
        Engine.Reset();
        var gameEvent = ScriptableObject.CreateInstance<GameEvent>();
        var gameObject = new GameObject("Listener");
        // Adding the listener while its object is inactive starts it disabled; the first Raise
        // reaches it once it is active and registered, and the second Raise is blocked by
        // deactivation alone.
        gameObject.SetActive(false);
        var listener = gameObject.AddComponent<GameEventListener>();
        listener.Event = gameEvent;
        listener.Response = new UnityEvent();
        int calls = 0;
        listener.Response.AddListener(() => calls++);

        gameObject.SetActive(true);
        gameEvent.RegisterListener(listener);
        gameEvent.Raise();
        Assert.Equal(1, calls);

        gameObject.SetActive(false);
        gameEvent.Raise();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void MappersGiveEachStageItsKeyAndUnknownInputNothing()
    {
        Assert.Equal(Constants.DIALOGUE_UNLOCKED_VAR, DialogueTextMapper.GetDialogueVariableByTag(Constants.LOCK_OBJ_TAG, 1));
        // Stage 2 of the lock, the cryptex submit tag and the unknown "Door" tag all give an empty
        // string, and "Door" also has no inspection dialogue and no sprite.
        Assert.Equal("", DialogueTextMapper.GetDialogueVariableByTag(Constants.LOCK_OBJ_TAG, 2));
        Assert.Equal("", DialogueTextMapper.GetDialogueVariableByTag(Constants.CRYPTEX_SUBMIT_OBJ_TAG, 0));
        Assert.Equal("", DialogueTextMapper.GetDialogueVariableByTag("Door", 0));
        Assert.Empty(HudInspection.GetDialogue("Door"));
        Assert.Equal("", SpriteMapper.GetSpriteByTag("Door"));
    }

    [Fact]
    public void WheelWrapsBothWays()
    {
        Engine.Reset();
        var wheel = new GameObject("Wheel");
        var symbol = wheel.AddComponent<SymbolChange>();
        symbol.textDisplay = wheel.AddComponent<Text>();
        // Down from the starting symbol gives C, and Up then gives A, so the wheel wraps in both
        // directions.
        symbol.SymbolChangeDown();
        Assert.Equal("C", symbol.textDisplay.text);
        symbol.SymbolChangeUp();
        Assert.Equal("A", symbol.textDisplay.text);
    }
}
