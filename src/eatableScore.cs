using UnityEngine;

public class eatableScore : MonoBehaviour {

	public GameObject playerscore;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Shows the saved "eatvalue" and copies it into the ScoreCard every frame. playerscore
		// must carry a ScoreCard.
		this.GetComponent<TextMesh> ().text = ""+PlayerPrefs.GetInt ("eatvalue");
		playerscore.GetComponent<ScoreCard> ().score = PlayerPrefs.GetInt ("eatvalue");
	}
}
