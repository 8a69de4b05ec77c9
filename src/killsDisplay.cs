using UnityEngine;
using UnityEngine.UI;

public class killsDisplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // A missing key reads as 0.
        this.GetComponent<UILabel>().text=""+PlayerPrefs.GetInt("kills");
	}
}
