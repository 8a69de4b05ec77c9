/*
 * Initializes ads, waits frame by frame until a rewarded video is ready, and shows it. It adds
 * 1000 to the saved collectedcoins when the video finishes or is skipped, and a failure changes
 * nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class rewardedvideoads2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
		StartCoroutine(ShowAdWhenReady());
	}
	
	IEnumerator ShowAdWhenReady() {
		while (!Advertisement.IsReady()) {
			yield return null;
		}
		Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdResult });
	}
	void HandleAdResult(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
			// Reads, adds and writes back, e.g. a stored 250 becomes 1250.
			PlayerPrefs.SetInt("collectedcoins",PlayerPrefs.GetInt("collectedcoins")+1000);
			Debug.Log ("Players get coins");
			break;
		case ShowResult.Skipped:
			Debug.Log ("Player did not watch");
			PlayerPrefs.SetInt("collectedcoins",PlayerPrefs.GetInt("collectedcoins")+1000);
			break;
		case ShowResult.Failed:
			Debug.Log ("Player failed to lunch");
			break;
		}
	}
}
