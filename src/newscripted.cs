using UnityEngine;

public class newscripted : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Asks for the menu-state popup once, when this scene starts.
		OBMENOAdsManager.Instance.ShowPopupAd (GameState.MENU);

	}

}
