/*
 * Each frame writes every ScoreCard's name and score into the label at the same index, and colors
 * red each label whose score equals the top score.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class DisplayNames : MonoBehaviour {

	public List<ScoreCard> playernames;
	public UILabel[] textboard ;
	/// <summary>
	/// Static, so all instances share it; it only ever rises, so once the top score drops every
	/// label turns black.
	/// </summary>
	public static int largest;
	// Use this for initialization
	void Start ()
	{

		largest = playernames[0].score;
		
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0;i<playernames.Count;i++)
			{
						textboard[i].text=playernames[i].Playername+" "+ playernames[i].score;
			}
		for(int i=0;i<playernames.Count;i++){

			if(largest<playernames[i].score)
			{
				largest=playernames[i].score;
			}
		}
		for(int i=0;i<playernames.Count;i++)
		{
			if(playernames[i].score==largest)
			{
				textboard[i].color=Color.red;
			
			}
			else			{
				textboard[i].color=Color.black;
			
			}
		}
	}
}
