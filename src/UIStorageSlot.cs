using UnityEngine;

/// <summary>
/// UI slot that displays a storage slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	/// <summary>
	/// Index of the storage cell this slot shows.
	/// </summary>
	public int slot = 0;

	// Returns the item that this slot should be observing
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	// Item should be replaced with the returned value
	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without storage the item is handed back unchanged, so nothing is stored.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
