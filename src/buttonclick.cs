/*
 * On a mouse click, calls buyspinner or selectedSpinner on the assigned spinner, chosen by this
 * object's tag.
 */
using UnityEngine;
using UnityEngine.UI;
public class buttonclick : MonoBehaviour {

	public spinnermenurotate spinner;
	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){

		if(this.tag=="buy")
		{
		
			spinner.buyspinner();
		}
		if(this.tag=="select")
		{
		
			spinner.selectedSpinner();
		}
		Debug.Log("yes");
	
	}
}
