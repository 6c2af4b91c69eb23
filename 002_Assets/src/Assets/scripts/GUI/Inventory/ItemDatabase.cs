/*
 * Defines an inventory item record and a component that fills a list with a fixed catalogue when
 * it starts. Each named Item loads its icon from Resources under "Item Icons/" plus its name, so
 * icon file names must match item names exactly.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Item
{
    public string itemName;
    public string itemDescription;
    public Texture2D itemTexture;

    /// <summary>
    /// Leaves all three fields null.
    /// </summary>
    public Item() {}

    public Item(string name, string description)
    {
        itemName = name;
        itemDescription = description;
        // Resources.Load returns null when no texture exists at this path, leaving the item
        // without an icon.
        itemTexture = Resources.Load<Texture2D>("Item Icons/" + name);
    }
}

public class ItemDatabase : MonoBehaviour
{
    /// <summary>
    /// Entries set in the Inspector stay first, and Start appends after them. A repeated name is
    /// added again, not replaced.
    /// </summary>
    public List<Item> items = new List<Item>();


    void Start()
    {
        items.Add(new Item("Crest", "The amulet"));
        items.Add(new Item("Doll", "The doll"));
        items.Add(new Item("Hang", "The hang"));
        items.Add(new Item("Hook", "The hook"));
        items.Add(new Item("Rope+Hook", "The Rope+Hook"));
        items.Add(new Item("Key", "The Key"));
        items.Add(new Item("Diary", "The Diary"));
        items.Add(new Item("Bobina", "The Bobina"));
        items.Add(new Item("Scalpel", "The Scalpel"));
        items.Add(new Item("Svabr", "The Svabr"));
        items.Add(new Item("KeyDinner", "The Dinner room key"));
        items.Add(new Item("KeyHealth", "The Health room key"));
        items.Add(new Item("FlashLight", "The FlashLight"));
        items.Add(new Item("Revolver", "The Revolver"));
        items.Add(new Item("Soda", "The Soda"));
        items.Add(new Item("SodaWet", "The SodaWet"));
        items.Add(new Item("Key203", "The 203 Key"));
        items.Add(new Item("Axe", "The Axe"));
        items.Add(new Item("KeyJanitor", "The Key Janitor"));
        items.Add(new Item("KeyWoods", "The Key 205"));
    }
}
