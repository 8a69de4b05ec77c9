/*
 * Initializes ads and shows a rewarded video only if one is ready at that moment. Finishing or
 * skipping the video adds 1000 to collectedcoins, and a failure adds nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class rewardedvideoads3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
		
		PlayAd();
	}
	
	public void PlayAd(){
		// Checked only once, right after Initialize, so no ad plays unless PlayAd is called again
		// later.
		if( Advertisement.IsReady() )
		{
			Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdResult });	}
		
	}
	void HandleAdResult(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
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
