using UnityEngine;

public class rotateAI : MonoBehaviour {

	public float speed =300f;
	
	// Update is called once per frame
	void Update () 
	{
		

		
		// Rotation scales with deltaTime, so the spin is 300 degrees per second whatever the frame
		// rate.
		this.transform.Rotate (Vector3.forward, speed * Time.deltaTime);
	}
}
