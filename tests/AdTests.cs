/*
 * Tests the ad flow from the splash scene onward against a local HTTP Server whose files map each
 * test fills. Serve rewrites the shipped gameconfigs.xml and serves it, and Splash points the main
 * and backup config URLs at that server before the first frames run. Each test then drives frames
 * with Load, Run and Engine.Step. It checks OBMENOAdsManager, AdIDs, PlayerPrefs,
 * Application.loadedLevelName and Application.openedURLs. Taps reach objects through Input.Tap, at
 * a screen point worked out from the object's position.
 */
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class AdTests : TestBase
{
	// A 3x1 PNG.
	static readonly byte[] png = System.Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAABCAYAAAAb4BS0AAAADklEQVR4nGP4z8DwH4YBJuYF+2EsXwgAAAAASUVORK5CYII=");
	/// <summary>
	/// xUnit builds a new class instance for each test, so each test gets its own server and file
	/// map.
	/// </summary>
	readonly Server server = new Server();

	public override void Dispose()
	{
		server.Dispose();
		base.Dispose();
	}

	// The shipped local config under another publisher, its images on the test server.
	void Serve(string file, string publisher, string st = "0_0_0_0")
	{
		string local = File.ReadAllText(Path.Combine(Application.dataPath, "Resources", "gameconfigs.xml"));
		// Three text swaps on the local file: the publisher name, which also appears in the
		// more-games URL, the menu-ad switch string (for example "1_0_0_0" turns the menu ad on),
		// and the loopback base URL, so that image links resolve against this server.
		server.files[file] = Encoding.UTF8.GetBytes(local.Replace("Local+Studio", publisher).Replace("0_0_0_0", st).Replace("http://127.0.0.1:8765/", server.url));
	}

	// The splash scene with its config URLs pointed at the test server before the config is read.
	OBMENOAdsManager Splash(string main, string backup)
	{
		Load("Splash");
		AdIDs.XML_Url = server.url + main;
		AdIDs.Backup_XML_Url = server.url + backup;
		// WWW finishes each request inside its constructor, so 0.3 s of frames is enough for the
		// config and its images to be read without real waiting.
		Run(0.3f);
		return OBMENOAdsManager.Instance;
	}

	[Theory]
	[InlineData("main.xml", "backup.xml", "Main+Studio")]
	[InlineData("missing.xml", "backup.xml", "Backup+Studio")]
	[InlineData("missing.xml", "missing.xml", "Local+Studio")]
	public void ConfigComesFromTheRemoteElseTheBackupElseTheLocalFile(string main, string backup, string publisher)
	{
		Serve("main.xml", "Main+Studio");
		Serve("backup.xml", "Backup+Studio");
		OBMENOAdsManager ads = Splash(main, backup);
		Assert.Equal(publisher, ads.PublisherName);
		Assert.Equal("market://search?q=pub:" + publisher, ads.MoreGamesURL);
		Assert.Equal("PROMO2015", ads.PromoCode);
		Assert.Equal(30f, AdIDs.AdDelayTime);
		Assert.Equal("market://details?id=com.example.menu.left1", ads.MenuPopup.LeftIcon1URL);
		Assert.Equal("market://details?id=com.example.fail.third1", ads.LevelFailPopup.ThirdIcon1URL);
		// The level-fail popup is read last, its sixth link with it.
		Assert.Equal(ads.LevelFailPopup.ThirdIcon1URL, OBMENOReadXML.link6url);
	}

	// The level-fail popup fetches all six of its icons.
	[Fact]
	public void PopupIconsLoadFromTheirOwnURLs()
	{
		Serve("main.xml", "Main+Studio");
		server.files["menu/left.png"] = png;
		server.files["menu/right.png"] = png;
		foreach (string icon in new[] { "left", "right", "third", "left1", "right1", "third1" })
		{
			server.files["fail/" + icon + ".png"] = png;
		}
		OBMENOAdsManager ads = Splash("main.xml", "main.xml");
		Assert.Equal(3, ads.LevelCompletePopup.LeftIconTexture.width);
		Assert.NotNull(ads.LevelCompletePopup.RightIconTexture);
		// Only menu/left.png and menu/right.png are served for this popup, so its LeftIcon1Texture
		// stays null, while all six fail images exist.
		Assert.Null(ads.LevelCompletePopup.LeftIcon1Texture);
		AdDetails fail = ads.LevelFailPopup;
		Assert.All(new[] { fail.LeftIconTexture, fail.RightIconTexture, fail.ThirdIconTexture, fail.LeftIcon1Texture, fail.RightIcon1Texture, fail.ThirdIcon1Texture }, Assert.NotNull);
	}

	// With the menu ad off, or on with its image missing.
	[Theory]
	[InlineData("0_0_0_0")]
	[InlineData("1_0_0_0")]
	public void SplashLoadsMainMenuAfterTheLoadTime(string st)
	{
		Serve("main.xml", "Main+Studio", st);
		OBMENOAdsManager ads = Splash("main.xml", "main.xml");
		// Splash already ran 0.3 s, so the level is still Splash at 0.2 s short of
		// NextLevelLoadTime and has changed 0.3 s past it; both st values give the same timing.
		Run(AdIDs.NextLevelLoadTime - 0.5f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Run(0.5f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Uses the object's bool conversion to check that the manager is still alive after
		// MainMenu loads.
		Assert.True(ads);
	}

	static void Tap(GameObject target)
	{
		Vector3 p = target.transform.position;
		// Inverts ScreenPointToRay for an orthographic size of 5 (a view 10 units high and 10 ×
		// aspect wide) with the camera at x = y = 0; for example y = 2.5 maps to 0.75 ×
		// Screen.height.
		Input.Tap(new Vector2((p.x / (10 * Camera.main.aspect) + 0.5f) * Screen.width, (p.y / 10 + 0.5f) * Screen.height));
		Engine.Step(1f / 30);
	}

	[Theory]
	[InlineData("MenuAd", 0, false, "MainMenu", "MainMenu")]
	[InlineData("CloseButton", 0, false, "Splash", "MainMenu")]
	[InlineData("CloseButton1", 1, false, "Splash", "Splash")]
	[InlineData("MenuAd", 0, true, "Splash", "Splash")]
	public void MenuAdTaps(string target, int displayed, bool moreGames, string levelAtOnce, string levelLater)
	{
		Serve("main.xml", "Main+Studio", "1_0_0_0");
		server.files["menuad2.png"] = png;
		OBMENOAdsManager ads = Splash("main.xml", "main.xml");
		MenuAdButtonHandler handler = Find<MenuAdButtonHandler>();
		Assert.Equal(10, handler.MenuAd.transform.localScale.y);
		Assert.Same(ads.MenuAdTexture, handler.MenuAd.GetComponent<Renderer>().material.mainTexture);
		PlayerPrefs.SetInt("displayed", displayed);
		ads.IsMoreGamesShowing = moreGames;
		Engine.Step(1f / 30);
		Tap(target == "MenuAd" ? handler.MenuAd : target == "CloseButton" ? handler.CloseButton : handler.CloseButton1);
		Run(0.3f);
		Assert.Equal(levelAtOnce, Application.loadedLevelName);
		Assert.Equal(target == "MenuAd" && !moreGames, Application.openedURLs.Contains("market://details?id=com.example.menuad"));
		// False when the handler is destroyed or its object deactivated.
		Assert.Equal(moreGames, handler && handler.gameObject.activeSelf);
		Run(0.5f);
		Assert.Equal(levelLater, Application.loadedLevelName);
	}

	[Fact]
	public void SaveAdDetailsWritesTheSettingsBack()
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(Path.Combine(dir, "Resources"));
		File.Copy(Path.Combine(Application.dataPath, "Resources", "EditorDetails.xml"), Path.Combine(dir, "Resources", "EditorDetails.xml"));
		// dataPath points at a temp copy, so SaveAdDetails overwrites the copy and not the shipped
		// EditorDetails.xml.
		Application.dataPath = dir;
		OBMENOReadXML.GetAdDetails();
		AdIDs.GameName = "Renamed";
		AdIDs.Xml_ID = 7;
		OBMENOReadXML.SaveAdDetails();
		// Cleared before the read-back, so the asserts pass only if the values came from the file.
		AdIDs.GameName = null;
		AdIDs.Xml_ID = 0;
		OBMENOReadXML.GetAdDetails();
		Assert.Equal("Renamed", AdIDs.GameName);
		Assert.Equal(7, AdIDs.Xml_ID);
		// An untouched setting survives the round trip unchanged.
		Assert.Equal("http://127.0.0.1:8765/gameconfigs.xml", AdIDs.XML_Url);
		Directory.Delete(dir, true);
	}

	[Fact]
	public void MainMenuCountsLoadsAndOpensMenuPageAfter12Seconds()
	{
		PlayerPrefs.SetInt("RatePopup", 1);
		Splash("missing.xml", "missing.xml");
		// Once the splash hands over, MainMenu has loaded once: SceneLoadCount is 1 and RatePopup
		// is cleared. MenuPage follows just past 12 s later, and loading MainMenu again raises the
		// count to 2.
		Run(AdIDs.NextLevelLoadTime);
		Assert.Equal(1, PlayerPrefs.GetInt("SceneLoadCount"));
		Assert.Equal(0, PlayerPrefs.GetInt("RatePopup"));
		Run(11.8f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Run(0.3f);
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Load("MainMenu");
		Assert.Equal(2, PlayerPrefs.GetInt("SceneLoadCount"));
	}

	// The menu page asks for the menu popup; its icons then open the menu popup's links.
	[Fact]
	public void MenuIconOpensTheMenuPopupLink()
	{
		OBMENOAdsManager ads = Splash("missing.xml", "missing.xml");
		// Before MenuPage loads, link3url holds the level-fail popup's link, so the menu link
		// opened below must come from the page's own request.
		Assert.Equal(ads.LevelFailPopup.LeftIcon1URL, OBMENOReadXML.link3url);
		Load("MenuPage");
		Engine.Step(1f / 30);
		Find<SpriteButtonLeftPos4>("CrossAd2").gameObject.SendMessage("OnClick");
		Assert.Equal("market://details?id=com.example.menu.left1", Application.openedURLs.Last());
	}

	[Fact]
	public void LeftPos3CyclesItsCounterAndOpensItsLink()
	{
		// i is static and shared by every instance. Starting at 2, the first button's frame raises
		// it to 3, and the next button's frame wraps it to 0.
		SpriteButtonLeftPos3.i = 2;
		SpriteButtonLeftPos3 button = Add<SpriteButtonLeftPos3>();
		button.gameurl = "market://details?id=com.example.pos3";
		Engine.Step(1f / 30);
		Assert.Equal(3, SpriteButtonLeftPos3.i);
		Add<SpriteButtonLeftPos3>();
		Engine.Step(1f / 30);
		Assert.Equal(0, SpriteButtonLeftPos3.i);
		button.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(button.gameurl, Application.openedURLs.Last());
	}
}
