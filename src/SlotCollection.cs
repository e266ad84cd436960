using System;
using System.Collections;
using System.Windows.Forms;


/// <summary>
/// Obtains a fixed-size list of slots.
/// </summary>
public sealed class SlotCollection : CollectionBase
{
    /// <summary>
    /// Maximum number of slots.
    /// </summary>
    private int _capacity = 8;

    /// <summary>
    /// Initializes with all slots filled.
    /// </summary>
    public SlotCollection()
    {
        // Construction always fills every slot, so a new collection is already at capacity and
        // TryAddSlot returns false until slots are removed.
        InnerList.Clear();

        int index = 0;
        while (index < _capacity)
        {
            SortableItem slot = new SortableItem();
            // Ids are 0-based. The name is id + 1, formatted with a resource format string.
            slot.ID = index;
            slot.Name = (index + 1).ToString(ResourceText.GetText(8245));
            InnerList.Add(slot);
            index++;
        }
    }

    /// <summary>
    /// Get by name.
    /// </summary>
    /// <param name="name">Name to.</param>
    /// <returns>If it exists, the value; does not exist when null.</returns>
    public SortableItem FindSlotByName(string name)
    {
        foreach (SortableItem slot in InnerList)
        {
            // This is an ordinal, case-sensitive match. The first slot found wins.
            if (slot.Name.Equals(name))
            {
                return slot;
            }
        }

        return null;
    }

    /// <summary>
    /// Get by identifying value.
    /// </summary>
    /// <param name="id">It is an identifying value.</param>
    /// <returns>If it exists, the value; does not exist when null.</returns>
    public SortableItem FindSlotById(int id)
    {
        foreach (SortableItem slot in InnerList)
        {
            if (slot.ID.Equals(id))
            {
                return slot;
            }
        }

        return null;
    }

    /// <summary>
    /// Adds a slot while there is room, giving it a free identifying value when its own is taken.
    /// </summary>
    /// <param name="slot">Slot to add.</param>
    /// <returns>True:added; false:not added.</returns>
    public bool TryAddSlot(SortableItem slot)
    {
        if (slot == null)
        {
            return false;
        }

        // Once the collection is full, the slot is rejected without being changed.
        if (Count < _capacity)
        {
            int id = slot.ID;

            if (IsIdTaken(id))
            {
                // A taken id is replaced by the lowest free one. For example, with ids 0, 1 and 3
                // in use, the slot gets 2.
                id = NextFreeId();
            }

            slot.ID = id;
            // The name is always rebuilt from the final id, so any name the caller set is
            // overwritten.
            slot.Name = (id + 1).ToString(ResourceText.GetText(8245));
            InnerList.Add(slot);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the first identifying value not in use.
    /// </summary>
    public int NextFreeId()
    {
        int id = 0;

        // The scan stops at GetMaxValue even if that id is also taken, so the result is never
        // above that limit.
        for (; IsIdTaken(id) && id < SortableItem.GetMaxValue(); id++)
        {
        }

        return id;
    }

    /// <summary>
    /// It determines whether there is in the list.
    /// </summary>
    /// <param name="id">The identifying value to.</param>
    /// <returns>True:It exists; false:does not exist.</returns>
    public bool IsIdTaken(int id)
    {
        foreach (SortableItem item in InnerList)
        {
            if (item.ID.Equals(id))
            {
                return true;
            }
        }

        return false;
    }
}
