// Small working replacement for the parts of NGUI (outside code) that the game and its inventory
// examples call: UILabel, NGUITools, and the inventory items, database, equipment, storage and slots.
// Written from those callers.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
	public Color color;
}

public static class NGUITools
{
	// The maximum is included.
	public static int RandomRange(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}

public class InvBaseItem
{
	public enum Slot
	{
		None,
		Head,
		Body,
		Hands,
		Weapon,
		Feet
	}

	public string name;
	public Slot slot = Slot.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality
	{
		Poor,
		Common,
		Fine,
		Good,
		Great,
		Rare,
		Superb,
		Heroic,
		Mythic,
		Ancient,
		Divine,
		Perfect
	}

	public InvBaseItem baseItem;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.baseItem = baseItem;
	}
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The databases in the scene.
	public static InvDatabase[] list
	{
		get { return FindObjectsOfType<InvDatabase>(); }
	}

	// An item's ID is its index in its database.
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
		{
			if (id >= 0 && id < db.items.Count)
			{
				return db.items[id];
			}
		}
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public void Equip(InvGameItem item)
	{
		Replace(item.baseItem.slot, item);
	}

	// Returns what was in the slot; an item made for another slot is handed back.
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot)
		{
			return item;
		}
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		return prev;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		return mItems.TryGetValue(slot, out InvGameItem item) ? item : null;
	}
}

public class UIItemStorage : MonoBehaviour
{
	readonly Dictionary<int, InvGameItem> mItems = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem(int slot)
	{
		return mItems.TryGetValue(slot, out InvGameItem item) ? item : null;
	}

	// Returns what was in the slot.
	public InvGameItem Replace(int slot, InvGameItem item)
	{
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		return prev;
	}
}

public abstract class UIItemSlot : MonoBehaviour
{
	// The item held by the pointer.
	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	void Update()
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null)
		{
			label.text = observedItem != null ? observedItem.baseItem.name : "";
		}
	}

	void OnClick()
	{
		mDraggedItem = Replace(mDraggedItem);
	}
}
