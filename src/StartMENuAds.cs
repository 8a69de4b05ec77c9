using UnityEngine;

/// <summary>
/// Clears the "displayed" flag each time this object wakes, so other scripts start this menu visit
/// with it at 0.
/// </summary>
public class StartMENuAds : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		PlayerPrefs.SetInt("displayed",0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
