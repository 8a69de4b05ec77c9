using UnityEngine;
using UnityEngine.UI;
public class coinsDisplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // A missing key reads as 0, so a fresh install shows 0 coins.
        this.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("collectedcoins");
    }
}
