/*
 * On start, saves a randomly picked entry of scales under this object's name.
 */
using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	public float[] scales;
	int i;
	void Start () 
	{
		i=Random.Range(0,scales.Length);
		PlayerPrefs.SetFloat(this.gameObject.name,scales[i]);
	}
}
