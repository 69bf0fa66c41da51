/*
 * Static store of held items, keyed by name with a count for each, plus a running total capped by
 * MAX_INVENTORY_SIZE. Adding past the cap is silently ignored. Using an item lowers both its count
 * and the total but keeps its entry.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Inventory
{
    private static int inventoryCount = 0;
    private static Dictionary<string, int> items = new Dictionary<string, int>();

    public static void AddItem(string name)
    {
        if (inventoryCount < Constants.MAX_INVENTORY_SIZE)
        {
            if (items.ContainsKey(name))
            {
                items[name] += 1;
            }
            else
            {
                items.Add(name, 1);
            }

            inventoryCount++;
        }
    }

    public static bool HasItem(string name)
    {
        // Used entries are never removed, so a name whose count has dropped to zero is not held.
        return items.ContainsKey(name) && items[name] > 0;
    }

    public static void UseItem(string name)
    {
        if (items.ContainsKey(name) && items[name] > 0)
        {
            items[name] -= 1;
            inventoryCount--;
        }
    }

    public static Dictionary<string, int> GetAllItems()
    {
        // Returns the live dictionary, so callers see, and can alter, the real counts.
        return items;
    }

    public static int GetItemCount()
    {
        return items.Count;
    }
}
