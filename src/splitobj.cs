using UnityEngine;

/// <summary>
/// While split is on, Movement keeps the player inside the arena.
/// </summary>
public class splitobj : MonoBehaviour {

	public static splitobj splitsobj;
	public bool split;

	void Awake () {
		splitsobj = this;
	}
}
