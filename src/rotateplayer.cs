/*
 * Start moves this object to a randomly chosen positions entry, and i keeps the chosen index.
 */
using UnityEngine;

public class rotateplayer : MonoBehaviour {

	// Use this for initialization
	public GameObject[] positions;
	public int i;
	public float speed =300f;
	void Start ()
	{
		i = Random.Range (0, positions.Length);

		this.transform.position=positions[i].transform.position;
	}
}
