/*
 * Eases this object along x toward the object at the saved LevelSelected index; Start resets that
 * index to 0, and MoveLeft and MoveRight step it only within the array.
 */
using UnityEngine;


public class ObjectView : MonoBehaviour {

	public GameObject[] objects;
	public bool started;
	void Start () {
		PlayerPrefs.SetInt("LevelSelected",0);
	}
	
	// Update is called once per frame
	void Update () {
		// The factor deltaTime*2 closes about 3% of the gap per frame at 60 fps, and y and z stay
		// unchanged.
		this.transform.position=Vector3.Lerp(this.transform.position,new Vector3(objects[PlayerPrefs.GetInt("LevelSelected")].transform.position.x,this.transform.position.y,this.transform.position.z),Time.deltaTime*2f);
	
	}
	void Shrink()
	{
	}
	
	void Jump()
	{
	}
	public void MoveLeft()
	{
	
		if(PlayerPrefs.GetInt("LevelSelected")<objects.Length-1)
		{
			
			PlayerPrefs.SetInt("LevelSelected",PlayerPrefs.GetInt("LevelSelected")+1);
		}
	}
	public void MoveRight()
	{
		if(PlayerPrefs.GetInt("LevelSelected")>0)
		{
			
			PlayerPrefs.SetInt("LevelSelected",PlayerPrefs.GetInt("LevelSelected")-1);
		}
	}
}
