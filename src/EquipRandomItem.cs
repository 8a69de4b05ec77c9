using UnityEngine;

/// <summary>
/// Example script showing how to equip a random item when this object gets clicked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Only the first database is used, and the item's index there serves as its ID.
		var DB = InvDatabase.list [0];
		if (DB.items.Count == 0) return;

		int maxQuality = 12;

		int baseItemIndex = Random.Range(0, DB.items.Count);
		InvBaseItem bi = DB.items[baseItemIndex];
		InvGameItem newItem = new InvGameItem(baseItemIndex, bi);
		// Quality is a random value from 0 to 11, because the maximum is excluded.
		newItem.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);

		newItem.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
		equipment.Equip(newItem);
	}
}
