using UnityEngine;

public class cursorScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Forced on every frame, so anything that hides the cursor is undone on the next frame.
		Cursor.visible=(true);
	}
}
