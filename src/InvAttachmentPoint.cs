using UnityEngine;

/// <summary>
/// This script goes on an item attachment point. Used for equippable inventory items that have an appearance.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot = InvBaseItem.Slot.None;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Attach the specified prefab to this attachment point.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again keeps the existing child and returns it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if ( mChild != null )
			{
				// Destroy takes effect at the end of the frame.
				Destroy(mChild);
			}

			// A null prefab just removes the current child.
			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Object.Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				Transform c = mChild.transform;
				// The child is parented and its local transform reset, so it sits exactly on the
				// point at unit scale.
				c.parent = t;
				c.localPosition = Vector3.zero;
				c.localRotation = Quaternion.identity;
				c.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
