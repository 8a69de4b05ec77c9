/*
 * When a Player collider enters, saves the shared Rotatespinner.speed, holds it at 2000 for 3
 * seconds, then restores it and destroys this pickup.
 */
using UnityEngine;

public class powerpointscript : MonoBehaviour {

	public GameObject target;
	
	// Update is called once per frame
	bool rotate = false;
	
	float previouspeed;
	void Update()
	{

		if(rotate)
		{
			Rotatespinner.speed=2000f;
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.tag=="Player"&&target!=null)
		{

			previouspeed=Rotatespinner.speed;
			rotate=true;
			Invoke("SpeedStop",3f);
		}

	}
	void SpeedStop()
	{
		rotate=false;
		Rotatespinner.speed=previouspeed;
		Destroy(this.gameObject);
	}
}
