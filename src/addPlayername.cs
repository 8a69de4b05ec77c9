using UnityEngine;
using UnityEngine.UI;

public class addPlayername : MonoBehaviour {

	public ScoreCard player;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

		// Copies the TextMesh text into the ScoreCard every frame, so a name typed or changed
		// later is picked up.
		player.GetComponent<ScoreCard> ().Playername = this.GetComponent<TextMesh> ().text;

	}
}
