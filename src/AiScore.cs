using UnityEngine;

public class AiScore : MonoBehaviour {

    public GameObject Scorname;
    public ScoreCard myscorecard;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // The score is looked up by the name of the Scorname object; a missing key reads 0.
        GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetFloat(Scorname.name);
        // The cast truncates the stored float, so 12.9 becomes 12.
        myscorecard.score = (int)PlayerPrefs.GetFloat(Scorname.name);

	}
}
