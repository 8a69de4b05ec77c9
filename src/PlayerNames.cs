using UnityEngine;

public class PlayerNames : MonoBehaviour {

	public static PlayerNames pn;

	void Awake () {
		pn = this;
	}

	/// <summary>
	/// Back to the menu, where FinalsizeScore shows the last and best size.
	/// </summary>
	public void GameOver () {
		Application.LoadLevel("MenuPage");
	}
}
