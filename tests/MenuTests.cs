/*
 * Checks the menu scenes in the test engine, with PlayerPrefs serving as both input and result:
 * the name field and offline start, the online start gated on reachability, panel switching,
 * buying and selecting a spinner, and rewarded videos that start a big game or add coins.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : TestBase
{
	[Theory]
	[InlineData("Ann", "Ann")]
	[InlineData("", "Player007")]
	public void NameFieldFillsAndOfflineGameSavesIt(string saved, string expected)
	{
		PlayerPrefs.SetString("playername", saved);
		PlayerPrefs.SetInt("displayed", 1);
		Load("MenuPage");
		Assert.Equal(0, PlayerPrefs.GetInt("displayed"));
		Assert.Equal(expected, Find<InputField>("NameField").text);
		Find<MainMenuScript>().OfflineGame();
		// The scene change requested by the offline start shows as the loaded level only after a
		// frame.
		Engine.Step(1f / 30);
		Assert.Equal(expected, PlayerPrefs.GetString("playername"));
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void OnlineGameNeedsInternet()
	{
		Load("MenuPage");
		MainMenuScript main = Find<MainMenuScript>();
		Application.internetReachability = NetworkReachability.NotReachable;
		main.OnlineGame();
		Assert.True(main.nointernet.activeSelf);
		Assert.False(FinalsizeScore.fss.watchvideo.activeSelf);
		// The no-internet notice is expected to hide itself within about a second.
		Run(1.1f);
		Assert.False(main.nointernet.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("online"));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		main.OnlineGame();
		Assert.Equal(1, PlayerPrefs.GetInt("online"));
		Assert.True(FinalsizeScore.fss.watchvideo.activeSelf);
	}

	// Every panel starts shown; the switch leaves only the expected ones.
	[Theory]
	[InlineData("SpinnerSelection", "SpinnerSelectionUI Spinners")]
	[InlineData("soundSetting", "SettingsUI")]
	[InlineData("Close", "MainMenu CrossAds")]
	[InlineData("backSpinnerSelection", "MainMenu CrossAds")]
	public void PanelsSwitchAndSizesShow(string method, string shown)
	{
		PlayerPrefs.SetInt("lasteatvalue", 7);
		PlayerPrefs.SetInt("besteatvalue", 15);
		Load("MenuPage");
		FinalsizeScore score = FinalsizeScore.fss;
		Assert.Equal("7", score.lastSize.text);
		Assert.Equal("15", score.bestSize.text);
		// This order fixes the order of names in the joined string compared below.
		GameObject[] panels = { score.MainMenu, score.crossads, score.watchvideo, score.spinnerselectionUI, score.spinners, score.settingsUI };
		foreach (GameObject panel in panels)
		{
			panel.SetActive(true);
		}
		score.gameObject.SendMessage(method);
		Assert.Equal(shown, string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name)));
	}

	[Fact]
	public void SpinnerShopBrowsesBuysAndSelects()
	{
		Load("MenuPage");
		FinalsizeScore.fss.SpinnerSelection();
		Engine.Step(1f / 30);
		ObjectView view = Find<ObjectView>();
		view.MoveLeft();
		Assert.Equal(1, PlayerPrefs.GetInt("LevelSelected"));
		Run(1);
		// One second of frames moves the view toward the chosen spinner, ending with x between 4
		// and 4.9.
		Assert.InRange(view.transform.position.x, 4f, 4.9f);
		int price = FinalsizeScore.fss.coinspurchased[1];
		// One coin short of the price, so buying must fail, leaving the coins untouched and the
		// selected spinner at 0.
		PlayerPrefs.SetInt("collectedcoins", price - 1);
		BuyAndSelect();
		Assert.Equal(price - 1, PlayerPrefs.GetInt("collectedcoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("selectedspinner"));
		// With exactly the price, buying spends the coins down to 0 and selecting switches to
		// spinner 1.
		PlayerPrefs.SetInt("collectedcoins", price);
		BuyAndSelect();
		Assert.Equal(0, PlayerPrefs.GetInt("collectedcoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("selectedspinner"));
	}

	static void BuyAndSelect()
	{
		Find<buttonclick>("buy").gameObject.SendMessage("OnMouseDown");
		Find<buttonclick>("select").gameObject.SendMessage("OnMouseDown");
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void RewardedVideoStartsGameBig(bool addedAd)
	{
		Load("MenuPage");
		// Both paths, a directly added ad component or the online start, must end in GamePlay with
		// the video flag set and a start size of 22.
		if (addedAd)
		{
			Add<rewardedvideoads1>();
		}
		else
		{
			Find<MainMenuScript>().OnlineGame();
		}
		Run(0.2f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("watchvideo"));
		Assert.Equal(22, PlayerPrefs.GetInt("eatvalue"));
	}

	[Theory]
	[InlineData(typeof(rewardedvideoads2))]
	[InlineData(typeof(rewardedvideoads3))]
	public void RewardedVideoAddsCoins(Type ad)
	{
		PlayerPrefs.SetInt("collectedcoins", 250);
		Load("MenuPage");
		new GameObject("Ad").AddComponent(ad);
		Run(0.2f);
		// 250 saved coins shown as 1250 means each of these ads adds 1000.
		Assert.Equal("1250", Find<coinsDisplay>().GetComponent<UILabel>().text);
	}
}
