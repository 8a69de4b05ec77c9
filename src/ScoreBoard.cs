using UnityEngine;

public class ScoreBoard : MonoBehaviour {

	public int score1,score2,score3,score4,score5,score6;
	public ScoreCard player1,player2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// On a tie the else branch runs. It logs the score1 and score2 fields, not the players'
		// scores.
		if(player1.score>player2.score)
		{
			Debug.Log(score1+"ishigh");
		}
		else{
		
			Debug.Log(score2+"ishigh");
		}
	}
}
