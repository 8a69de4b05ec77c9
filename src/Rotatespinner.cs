using UnityEngine;

public class Rotatespinner : MonoBehaviour {

	/// <summary>
	/// Degrees a second, shared by every spinner; Movement sets it by size and powerpointscript
	/// speeds it up.
	/// </summary>
	public static float speed;

	// Update is called once per frame
	void Update () 
	{
		this.transform.Rotate (Vector3.forward, speed * Time.deltaTime);
	}
}
