/*
 * Exercises the inventory components in the test engine: equipping from database item IDs,
 * equipping a random weapon, attaching object copies to a point, and moving an item from a storage
 * cell to an equipment slot by clicks.
 */
using UnityEngine;
using Xunit;

public class InventoryTests : TestBase
{
	[Fact]
	public void EquipItemsEquipsKnownIdsWarnsOnOthersAndRemovesItself()
	{
		InvDatabase database = Add<InvDatabase>("Database");
		database.items.Add(new InvBaseItem { name = "Helmet", slot = InvBaseItem.Slot.Head, minItemLevel = 5, maxItemLevel = 5 });
		database.items.Add(new InvBaseItem { name = "Boots", slot = InvBaseItem.Slot.Feet });
		EquipItems equip = Add<EquipItems>("Knight");
		GameObject knight = equip.gameObject;
		// IDs 0 and 1 are expected to reach the helmet and the boots; 7 matches no entry and
		// should only log a warning.
		equip.itemIDs = new[] { 1, 7, 0 };
		Engine.Step(1f / 30);
		InvEquipment equipment = knight.GetComponent<InvEquipment>();
		Assert.Same(database.items[0], equipment.GetItem(InvBaseItem.Slot.Head).baseItem);
		Assert.Equal(5, equipment.GetItem(InvBaseItem.Slot.Head).itemLevel);
		Assert.Same(database.items[1], equipment.GetItem(InvBaseItem.Slot.Feet).baseItem);
		Assert.Contains("Warning: Can't resolve the item ID of 7", output.ToString());
		// Unity's overloaded equality makes a destroyed component compare equal to null, so this
		// checks that the component removed itself.
		Assert.True(equip == null);
	}

	[Fact]
	public void EquipRandomItemEquipsFromTheFirstDatabase()
	{
		Add<InvDatabase>("First").items.Add(new InvBaseItem { name = "Sword", slot = InvBaseItem.Slot.Weapon });
		Add<InvDatabase>("Second").items.Add(new InvBaseItem { name = "Axe", slot = InvBaseItem.Slot.Weapon });
		EquipRandomItem button = Add<EquipRandomItem>("Button");
		button.equipment = Add<InvEquipment>("Knight");
		button.gameObject.SendMessage("OnClick");
		Assert.Equal("Sword", button.equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
		Add<EquipRandomItem>("Unlinked").gameObject.SendMessage("OnClick");
	}

	[Fact]
	public void AttachPlacesKeepsAndRemovesTheCopy()
	{
		GameObject hat = new GameObject("Hat");
		InvAttachmentPoint point = Add<InvAttachmentPoint>("Head");
		point.transform.position = new Vector3(1, 2, 3);
		GameObject child = point.Attach(hat);
		Assert.NotSame(hat, child);
		Assert.Same(point.transform, child.transform.parent);
		Assert.Equal(point.transform.position, child.transform.position);
		// A second attach of the same object returns the existing copy instead of making another.
		Assert.Same(child, point.Attach(hat));
		point.Attach(null);
		// Destruction from the null attach takes effect only after a frame, hence the step before
		// checking.
		Engine.Step(1f / 30);
		Assert.True(child == null);
	}

	[Fact]
	public void ClickedItemMovesFromStorageToEquipment()
	{
		InvGameItem sword = new InvGameItem(0, new InvBaseItem { name = "Sword", slot = InvBaseItem.Slot.Weapon });
		UIStorageSlot cell = Add<UIStorageSlot>("Cell");
		cell.storage = Add<UIItemStorage>("Bag");
		cell.slot = 2;
		cell.storage.Replace(2, sword);
		UIEquipmentSlot hand = Add<UIEquipmentSlot>("Hand");
		hand.equipment = Add<InvEquipment>("Knight");
		hand.slot = InvBaseItem.Slot.Weapon;
		// The first click lifts the item out of storage slot 2; the second click places that held
		// item in the weapon slot.
		cell.gameObject.SendMessage("OnClick");
		Assert.Null(cell.storage.GetItem(2));
		hand.gameObject.SendMessage("OnClick");
		Assert.Same(sword, hand.equipment.GetItem(InvBaseItem.Slot.Weapon));
	}
}
