/*
 * Initializes ads and shows a rewarded video only if one is ready at that moment. The result
 * callback sets watchvideo to 1 if the video finished or was skipped and to 0 if it failed, then
 * loads GamePlay in every case.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class rewardedvideoads : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
	
		PlayAd();
	}
	
	public void PlayAd(){
		// If no ad is ready, nothing is shown and GamePlay is not loaded.
		if( Advertisement.IsReady() )
		{
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdResult });	}
		
	}
	void HandleAdResult(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
			PlayerPrefs.SetInt("watchvideo",1);
			Application.LoadLevel("GamePlay");
			Debug.Log ("Players get coins");
			break;
		case ShowResult.Skipped:
			Debug.Log ("Player did not watch");
			PlayerPrefs.SetInt("watchvideo",1);
			Application.LoadLevel("GamePlay");
			break;
		case ShowResult.Failed:
			Debug.Log ("Player failed to lunch");
			PlayerPrefs.SetInt("watchvideo",0);
			Application.LoadLevel("GamePlay");
			break;
		}
	}
}
