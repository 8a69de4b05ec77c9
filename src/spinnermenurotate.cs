using UnityEngine;

/// <summary>
/// Buys and selects the spinner on show in the shop, PlayerPrefs "LevelSelected"; its price is
/// FinalsizeScore.fss.coinspurchased at that index.
/// </summary>
public class spinnermenurotate : MonoBehaviour {

	public void buyspinner()
	{
		int spinner = PlayerPrefs.GetInt("LevelSelected");
		int price = FinalsizeScore.fss.coinspurchased[spinner];
		if (PlayerPrefs.GetInt("collectedcoins") >= price)
		{
			PlayerPrefs.SetInt("collectedcoins", PlayerPrefs.GetInt("collectedcoins") - price);
			PlayerPrefs.SetInt("spinnerbought" + spinner, 1);
		}
	}

	// A spinner with a price of 0 counts as bought.
	public void selectedSpinner()
	{
		int spinner = PlayerPrefs.GetInt("LevelSelected");
		if (FinalsizeScore.fss.coinspurchased[spinner] == 0 || PlayerPrefs.GetInt("spinnerbought" + spinner) == 1)
		{
			PlayerPrefs.SetInt("selectedspinner", spinner);
		}
	}
}
