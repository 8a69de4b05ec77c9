/*
 * Holds one player's score and name for other components to read and write.
 */
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.Schema;
using UnityEngine;



public class ScoreCard : MonoBehaviour {



	public int score;
	public string Playername;

}
