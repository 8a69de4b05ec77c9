// The scenes, as the Unity editor would hold them: GameObjects, their components and the field
// values of the inspector, and no logic.
using System.Collections.Generic;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Build(string level)
	{
		switch (level)
		{
			case "Splash": Splash(); break;
			case "MainMenu": Add<AutoLoadMenuScene>(Make("AutoLoadMenuScene")); break;
			case "MenuPage": MenuPage(); break;
			case "GamePlay": GamePlay(); break;
		}
	}

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent ? parent.transform : null;
		return go;
	}

	static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	static GameObject At(GameObject go, float x, float y, float z = 0)
	{
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static Camera MainCamera()
	{
		return Add<Camera>(At(Make("Main Camera", null, "MainCamera"), 0, 0, -10));
	}

	static GameObject Clickable(string name, GameObject parent, float x, float y, float z)
	{
		GameObject go = At(Make(name, parent), x, y, z);
		Add<Renderer>(go);
		Add<Collider>(go);
		return go;
	}

	static void Splash()
	{
		MainCamera();
		Add<OBMENOAdsManager>(Make("OBMENOAdsManager"));
		GameObject ad = Make("MenuAd");
		MenuAdButtonHandler handler = Add<MenuAdButtonHandler>(ad);
		handler.MenuAd = Clickable("MenuAd", ad, 0, 0, 0);
		handler.CloseButton = Clickable("CloseButton", ad, 0, 4, -1);
		handler.CloseButton1 = Clickable("CloseButton1", ad, -7, 4, -1);
		Resources.Register("Prefabs/MenuAd", ad);
	}

	static void MenuPage()
	{
		MainCamera();
		Add<StartMENuAds>(Make("StartMENuAds"));
		GameObject menu = Make("MainMenu"), selection = Make("SpinnerSelectionUI"), spinners = Make("Spinners");
		GameObject watchvideo = Make("WatchVideo"), crossads = Make("CrossAds");
		// FinalsizeScore opens the panels when it starts; the icons wake after newscripted has asked
		// for the menu popup.
		watchvideo.SetActive(false);
		crossads.SetActive(false);
		Add<rewardedvideoads>(watchvideo);
		Add<newscripted>(Make("newscripted"));
		for (int i = 0; i < 6; i++)
		{
			GameObject icon = Make("CrossAd" + i, crossads);
			Add<Image>(icon);
			Add<SpriteButtonLeftPos4>(icon).adno = i;
		}

		FinalsizeScore score = Add<FinalsizeScore>(Make("FinalsizeScore"));
		score.MainMenu = menu;
		score.spinnerselectionUI = selection;
		score.spinners = spinners;
		score.settingsUI = Make("SettingsUI");
		score.close = Make("Close", selection);
		score.watchvideo = watchvideo;
		score.crossads = crossads;
		score.lastSize = Add<UILabel>(Make("LastSize", menu));
		score.bestSize = Add<UILabel>(Make("BestSize", menu));
		score.coinspurchased = new[] { 0, 500, 1000, 2000 };

		GameObject nameField = Make("NameField", menu);
		MainMenuScript main = Add<MainMenuScript>(menu);
		main.inputField = nameField;
		main.nointernet = Make("NoInternet", menu);
		GameObject coins = Make("Coins", menu);
		Add<UILabel>(coins);
		Add<coinsDisplay>(coins);

		ObjectView view = Add<ObjectView>(Make("SpinnerView", selection));
		view.objects = new GameObject[score.coinspurchased.Length];
		for (int i = 0; i < view.objects.Length; i++)
		{
			view.objects[i] = At(Make("Spinner" + i, spinners), 5 * i, 0);
		}
		foreach (string action in new[] { "buy", "select" })
		{
			GameObject button = Make(action, selection, action);
			Add<buttonclick>(button).spinner = Add<spinnermenurotate>(button);
		}

		FBExample facebook = Add<FBExample>(Make("Facebook", menu));
		facebook.inputname = Add<InputField>(nameField);
		facebook.propic = Make("ProfilePicture", menu);
		facebook.profilepics = Make("ProfilePictureImage", facebook.propic);
		Add<Image>(facebook.profilepics);
	}

	static void GamePlay()
	{
		GameObject player = Make("Player", null, "Player");
		Add<Movement>(player).cam = MainCamera();
		Add<Rigidbody>(player);
		Add<Collider>(player);
		Add<splitobj>(Make("Split"));
		Add<PlayerNames>(Make("PlayerNames"));

		GameObject redpar = Make("redpar");
		ScoreCard playerCard = Add<ScoreCard>(Make("PlayerCard"));
		MovingScript one = Spinner("AI1", 40, player, redpar), two = Spinner("AI2", -40, player, redpar);
		one.targetsmallone = one.targetsmalltwo = two.gameObject;
		two.targetsmallone = two.targetsmalltwo = one.gameObject;

		GameObject coin = Make("Coin");
		Add<Collider>(coin);
		Add<CoinScript>(coin).target = player;
		GameObject power = At(Make("PowerUp"), 10, 10);
		Add<Collider>(power);
		Add<powerpointscript>(power).target = player;
		// The spin is read after Movement has set the speed for the player's size and a power-up
		// has raised it.
		Add<Rotatespinner>(player);

		GameObject size = Make("PlayerScore");
		Add<TextMesh>(size);
		Add<eatableScore>(size).playerscore = playerCard.gameObject;
		GameObject playerName = Make("PlayerName");
		Add<TextMesh>(playerName).text = "You";
		Add<addPlayername>(playerName).player = playerCard;
		DisplayNames names = Add<DisplayNames>(Make("DisplayNames"));
		names.playernames = new List<ScoreCard> { playerCard, one.GetComponent<AiScore>().myscorecard, two.GetComponent<AiScore>().myscorecard };
		names.textboard = new UILabel[names.playernames.Count];
		for (int i = 0; i < names.textboard.Length; i++)
		{
			names.textboard[i] = Add<UILabel>(Make("Name" + i, names.gameObject));
		}
		ScoreBoard board = Add<ScoreBoard>(names.gameObject);
		board.player1 = names.playernames[0];
		board.player2 = names.playernames[1];
		GameObject kills = Make("Kills");
		Add<UILabel>(kills);
		Add<killsDisplay>(kills);
		GameObject hud = Make("HUD");
		Add<FPSDisplay>(hud);
		Add<cursorScript>(hud);
	}

	static MovingScript Spinner(string name, float x, GameObject player, GameObject redpar)
	{
		GameObject go = At(Make(name), x, 0);
		MovingScript ai = Add<MovingScript>(go);
		ai.parent = At(Make(name + "Parent"), x, 0);
		ai.parentone = At(Make(name + "PointOne"), x, 10);
		ai.parenttwo = At(Make(name + "PointTwo"), x, -10);
		ai.redpar = redpar;
		ai.target = player;
		ai.deathAudiosource = Add<AudioSource>(go);
		ai.deathaudio = new AudioClip();
		Add<Collider>(go);
		Add<rotateAI>(go);
		Add<TextMesh>(go);
		AiScore score = Add<AiScore>(go);
		score.Scorname = go;
		score.myscorecard = Add<ScoreCard>(go);
		score.myscorecard.Playername = name;
		return ai;
	}
}
