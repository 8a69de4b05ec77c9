/*
 * Loads an ad configuration XML and copies its attributes into public fields, popup details and
 * static URL slots. It tries a primary URL, then a backup URL, then a file bundled in Resources.
 * LoadXMLData must run first as a coroutine, because readDataToVariables, ReadPopupData,
 * showMenuAd and LoadMarketURL all read the static xmlDoc it fills. After parsing, control either
 * downloads and shows a full-screen menu ad or waits and then loads the next scene. The ad's
 * handlers start that scene load later as well. The static SaveAdDetails and GetAdDetails
 * separately write and read the AdIDs settings through an EditorDetails XML in Resources.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class OBMENOReadXML : OBMENOMoreGames
{
	/// <summary>
	/// Shared by every instance and replaced on each load. It stays null until LoadXMLData or
	/// LoadLocalXML assigns it, so every reader needs one of those to have run first.
	/// </summary>
	internal static XmlDocument xmlDoc;
	
	#region Variables
	[HideInInspector]
	public string	AdmobXmlData = string.Empty;
	[HideInInspector]
	public string	AppodealData = string.Empty;
	[HideInInspector]
	public string	CurrentIDInfo;
	[HideInInspector]
	public string	CurrentIDPopupInfo;
	[HideInInspector]
	public string	CurrentIDLeftPopupInfo;
	[HideInInspector]
	public string	CurrentIDRightPopupInfo;
	[HideInInspector]
	public string	MenuAdImageURL;
	[HideInInspector]
	public bool		IsMenuAdOn;
	[HideInInspector]
	public bool		IsChartboostOn;
	[HideInInspector]
	public bool		IsNoAdsButton;
	[HideInInspector]
	public bool		CanShowAd = true;
	[HideInInspector]
	public string	PublisherName = "Sample+Play+Studio";
	[HideInInspector]
	public string	PromoCode = "PROMO2015";
	[HideInInspector]
	public Texture2D MenuAdTexture;
	[HideInInspector]
	public Texture2D MoreGamesPopupTexture;
	[HideInInspector]
	public string MoreGamesPackageName;
	[HideInInspector]
	public bool NeedMoreGames;

	/// <summary>
	/// Replaced with new objects by ReadPopupData, so values set in the inspector are overwritten
	/// once the XML is read.
	/// </summary>
	public AdDetails MenuPopup;
	public AdDetails LevelFailPopup;
	public AdDetails LevelCompletePopup;

	/// <summary>
	/// Shared slots, each pairing one icon texture URL with its link. Each of the three save
	/// coroutines overwrites all six pairs from its own popup.
	/// </summary>
	public static string Texture1url;
	public static string link1url;

	public static string Texture2url;
	public static string link2url;

	public static string Texture3url;
	public static string link3url;

	public static string Texture4url;
	public static string link4url;

	public static string Texture5url;
	public static string link5url;

	public static string Texture6url;
	public static string link6url;



	/// <summary>
	/// Lets showMenuAd show the ad at most once per instance. It is set only after the image
	/// downloads successfully.
	/// </summary>
	private bool isMenuAdShown = false;





	#endregion Variables

	#region LoadXMLData

	/// <summary>
	/// With a reachable network, this tries AdIDs.XML_Url first. If that request reports an error
	/// it tries AdIDs.Backup_XML_Url, and then the bundled file. With no network it goes straight
	/// to the bundled file. Whichever source loads, readDataToVariables runs afterwards in this
	/// same coroutine.
	/// </summary>
	public IEnumerator LoadXMLData()
	{
		// A zero-second wait still makes the coroutine resume on a later frame before it does any
		// work.
		yield return new WaitForSeconds (0);
		Debug.Log ("yes connected");
		if (IsInternetAvailable ()) {
			WWW www = new WWW(AdIDs.XML_Url);
			yield return www;
			if (www.error == null) {
				xmlDoc = new XmlDocument ();
				// With a null resolver, LoadXml does not fetch external DTDs or entities
				// referenced by the downloaded text.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml (www.text);
			} else {
				// Reached only when the primary download reported an error; the same variable is
				// reused for the backup request.
				www = new WWW (AdIDs.Backup_XML_Url);
				yield return www;
				if (www.error == null) {
					xmlDoc = new XmlDocument ();
					xmlDoc.XmlResolver = null;
					xmlDoc.LoadXml (www.text);
				} else {
					LoadLocalXML ();
				}
			}
		} else {
			LoadLocalXML ();
		}

		readDataToVariables();
	}

	/// <summary>
	/// Reads the required nodes g&lt;Xml_ID&gt;, publisher, MoreGames, mg1 or mg2, menupopup and
	/// levelfailpopup, and the optional nodes Promo and AdDelay. A missing required node makes
	/// SelectNodes(...)[0] null, so the read throws.
	/// </summary>
	void readDataToVariables()
	{
		// The node name is built from AdIDs.Xml_ID, so a value of 7 looks up "gameconfigs/g7".
		CurrentIDInfo = xmlDoc.SelectNodes ("gameconfigs/g" + AdIDs.Xml_ID)[0].Attributes.GetNamedItem ("st").Value;
		CurrentIDPopupInfo = xmlDoc.SelectNodes ("gameconfigs/g" + AdIDs.Xml_ID)[0].Attributes.GetNamedItem ("popupst").Value;
		CurrentIDLeftPopupInfo = xmlDoc.SelectNodes ("gameconfigs/g" + AdIDs.Xml_ID)[0].Attributes.GetNamedItem ("popupstLeft").Value;
		CurrentIDRightPopupInfo = xmlDoc.SelectNodes ("gameconfigs/g" + AdIDs.Xml_ID)[0].Attributes.GetNamedItem ("popupstRight").Value;
		PublisherName = xmlDoc.SelectNodes ("gameconfigs/publisher")[0].Attributes.GetNamedItem ("name").Value;
		MoreGamesPackageName = xmlDoc.SelectNodes ("gameconfigs/MoreGames")[0].Attributes.GetNamedItem ("url").Value;
		// bool.Parse ignores case, so need="True" and need="true" both work. Any other text
		// throws.
		NeedMoreGames = bool.Parse( xmlDoc.SelectNodes ("gameconfigs/MoreGames")[0].Attributes.GetNamedItem ("need").Value);
		if (xmlDoc.SelectNodes ("gameconfigs/Promo").Count > 0) {
			PromoCode = xmlDoc.SelectNodes ("gameconfigs/Promo") [0].Attributes.GetNamedItem ("code").Value;
		}
		Debug.Log ("current id info : " + CurrentIDInfo +" :: "+PromoCode);
		// Expects at least four parts. For example, "1_abc_def_0" sets IsMenuAdOn, gives
		// AppodealData "abc" and AdmobXmlData "def", and leaves IsNoAdsButton unchanged. Fewer
		// than four parts throws on indexing.
		string[] idInfo = CurrentIDInfo.Split('_');
		if (idInfo[0] == "1") {
			BribeviaDebug.Log("Menu Ad true");
			IsMenuAdOn = true;
		}
		AppodealData = idInfo[1];
		AdmobXmlData = idInfo[2];

		if (idInfo[3] == "1") 
		{
			IsNoAdsButton = true;
		}

		// Portrait games read the mg1 node and others read mg2. The same orientation flag picks
		// img1 or img2 in showMenuAd.
		if (AdIDs.IsPortraitGame) {
			MoreGamesURL = xmlDoc.SelectNodes ("gameconfigs/mg1")[0].Attributes.GetNamedItem ("linkto").Value;
			ExitPageURL = xmlDoc.SelectNodes ("gameconfigs/mg1")[0].Attributes.GetNamedItem ("exitlinkto").Value;
		} else {
			MoreGamesURL = xmlDoc.SelectNodes ("gameconfigs/mg2")[0].Attributes.GetNamedItem ("linkto").Value;
			ExitPageURL = xmlDoc.SelectNodes ("gameconfigs/mg2")[0].Attributes.GetNamedItem ("exitlinkto").Value;
		}

		if (xmlDoc.SelectNodes ("gameconfigs/AdDelay").Count > 0) {
			string adDelay = xmlDoc.SelectNodes ("gameconfigs/AdDelay")[0].Attributes.GetNamedItem ("seconds").Value;
			// Parsed with the current culture. Without an AdDelay node, AdIDs.AdDelayTime keeps
			// the value it already held.
			AdIDs.AdDelayTime = float.Parse( adDelay);
		}

		// The popup texture downloads start here and run alongside whichever branch below is
		// taken.
		ReadPopupData ();




		// Reachability is checked again because LoadXMLData may have fallen back to the local
		// file. Without a connection, the menu ad is skipped and the next scene loads after
		// AdIDs.NextLevelLoadTime seconds.
		if (IsMenuAdOn && OBMENOReadXML.IsInternetAvailable ()) 
		{
			StartCoroutine (showMenuAd ());

			
		} 
		else 
		{
			StartCoroutine (LoadNextLevel (AdIDs.NextLevelLoadTime));
		}
	}
	#endregion LoadXMLData

	#region NextLevel
	/// <summary>
	/// Builds fresh AdDetails for the three popups and starts one texture coroutine per popup.
	/// LevelCompletePopup is filled from the same menupopup node as MenuPopup, while LevelFailPopup
	/// reads levelfailpopup.
	/// </summary>
	public void ReadPopupData()
	{
		MenuPopup = new AdDetails();
		LevelCompletePopup = new AdDetails();
		LevelFailPopup = new AdDetails();

		MenuPopup.LeftIconURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("leftlinkto").Value;
		MenuPopup.RightIconURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("rightlinkto").Value;
		MenuPopup.LeftIcon1URL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("left1linkto").Value;
		MenuPopup.RightIcon1URL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("right1linkto").Value;
		MenuPopup.ThirdIconURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("thirdlinkto").Value;
		MenuPopup.ThirdIcon1URL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("third1linkto").Value;

		MenuPopup.LeftIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("lefticonlinkto").Value;
		MenuPopup.RightIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("righticonlinkto").Value;
		MenuPopup.LeftIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("lefticon1linkto").Value;
		MenuPopup.RightIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("righticon1linkto").Value;
		MenuPopup.thirdIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("thirdiconlinkto").Value;
		MenuPopup.thirdIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("thirdicon1linkto").Value;

		// StartCoroutine runs each save coroutine up to its first yield at once. The static slots
		// are therefore written in the order menu, level complete, level fail, and the level-fail
		// values are what remain.
		StartCoroutine (saveMenuTextures ());


		LevelCompletePopup.LeftIconURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("leftlinkto").Value;
		LevelCompletePopup.RightIconURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("rightlinkto").Value;
		LevelCompletePopup.LeftIcon1URL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("left1linkto").Value;
		LevelCompletePopup.RightIcon1URL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("right1linkto").Value;
		LevelCompletePopup.ThirdIconURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("thirdlinkto").Value;
		LevelCompletePopup.ThirdIcon1URL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("third1linkto").Value;

		LevelCompletePopup.LeftIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("lefticonlinkto").Value;
		LevelCompletePopup.RightIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("righticonlinkto").Value;
		LevelCompletePopup.LeftIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("lefticon1linkto").Value;
		LevelCompletePopup.RightIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("righticon1linkto").Value;
		LevelCompletePopup.thirdIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("thirdiconlinkto").Value;
		LevelCompletePopup.thirdIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/menupopup")[0].Attributes.GetNamedItem ("thirdicon1linkto").Value;

		StartCoroutine (saveLevelCompleteTextures ());

		LevelFailPopup.LeftIconURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("leftlinkto").Value;
		LevelFailPopup.RightIconURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("rightlinkto").Value;
		LevelFailPopup.LeftIcon1URL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("left1linkto").Value;
		LevelFailPopup.RightIcon1URL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("right1linkto").Value;
		LevelFailPopup.ThirdIconURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("thirdlinkto").Value;
		LevelFailPopup.ThirdIcon1URL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("third1linkto").Value;

		LevelFailPopup.LeftIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("lefticonlinkto").Value;
		LevelFailPopup.RightIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("righticonlinkto").Value;
		LevelFailPopup.LeftIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("lefticon1linkto").Value;
		LevelFailPopup.RightIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("righticon1linkto").Value;
		LevelFailPopup.thirdIconTextureURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("thirdiconlinkto").Value;
		LevelFailPopup.thirdIcon1TextureURL = xmlDoc.SelectNodes ("gameconfigs/levelfailpopup")[0].Attributes.GetNamedItem ("thirdicon1linkto").Value;

		StartCoroutine (saveLevelFailTextures ());
	}

	/// <summary>
	/// Copies the six URL and link pairs into the static slots, then downloads the six textures one
	/// after another. A failed download leaves that texture unset, and the remaining downloads
	/// still run.
	/// </summary>
	public IEnumerator saveMenuTextures()
	{
		Texture1url = MenuPopup.LeftIconTextureURL;
		link1url = MenuPopup.LeftIconURL;

		Texture2url = MenuPopup.RightIconTextureURL;
		link2url = MenuPopup.RightIconURL;

		Texture3url = MenuPopup.LeftIcon1TextureURL;
		link3url = MenuPopup.LeftIcon1URL;

		Texture4url = MenuPopup.RightIcon1TextureURL;
		link4url = MenuPopup.RightIcon1URL;

		Texture5url = MenuPopup.thirdIconTextureURL;
		link5url = MenuPopup.ThirdIconURL;

		Texture6url = MenuPopup.thirdIcon1TextureURL;
		link6url = MenuPopup.ThirdIcon1URL;

		// Downloads run in the order left, right, third, left1, right1, third1. This differs from
		// the slot numbering above, where third is slot 5.
		WWW www = new WWW (MenuPopup.LeftIconTextureURL);
		yield return www;
		if (www.error == null) {
			MenuPopup.LeftIconTexture = www.texture;
		}

		www = new WWW (MenuPopup.RightIconTextureURL);
		yield return www;
		if (www.error == null) {
			MenuPopup.RightIconTexture = www.texture;
		}

		www = new WWW (MenuPopup.thirdIconTextureURL);
		yield return www;
		if (www.error == null) {
			MenuPopup.ThirdIconTexture = www.texture;
		}

		www = new WWW (MenuPopup.LeftIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			MenuPopup.LeftIcon1Texture = www.texture;
		}

		www = new WWW (MenuPopup.RightIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			MenuPopup.RightIcon1Texture = www.texture;
		}

		www = new WWW (MenuPopup.thirdIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			MenuPopup.ThirdIcon1Texture = www.texture;
		}
	}

	/// <summary>
	/// Same steps as saveMenuTextures, applied to LevelCompletePopup.
	/// </summary>
	public IEnumerator saveLevelCompleteTextures()
	{	
		Texture1url = LevelCompletePopup.LeftIconTextureURL;
		link1url = LevelCompletePopup.LeftIconURL;

		Texture2url = LevelCompletePopup.RightIconTextureURL;
		link2url = LevelCompletePopup.RightIconURL;

		Texture3url = LevelCompletePopup.LeftIcon1TextureURL;
		link3url = LevelCompletePopup.LeftIcon1URL;

		Texture4url = LevelCompletePopup.RightIcon1TextureURL;
		link4url = LevelCompletePopup.RightIcon1URL;

		Texture5url = LevelCompletePopup.thirdIconTextureURL;
		link5url = LevelCompletePopup.ThirdIconURL;

		Texture6url = LevelCompletePopup.thirdIcon1TextureURL;
		link6url = LevelCompletePopup.ThirdIcon1URL;

		WWW www = new WWW (LevelCompletePopup.LeftIconTextureURL);
		yield return www;
		if (www.error == null) {
			LevelCompletePopup.LeftIconTexture = www.texture;
		}

		www = new WWW (LevelCompletePopup.RightIconTextureURL);
		yield return www;
		if (www.error == null) {
			LevelCompletePopup.RightIconTexture = www.texture;
		}

		www = new WWW (LevelCompletePopup.thirdIconTextureURL);
		yield return www;
		if (www.error == null) {
			LevelCompletePopup.ThirdIconTexture = www.texture;
		}

		www = new WWW (LevelCompletePopup.LeftIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			LevelCompletePopup.LeftIcon1Texture = www.texture;
		}

		www = new WWW (LevelCompletePopup.RightIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			LevelCompletePopup.RightIcon1Texture = www.texture;
		}

		www = new WWW (LevelCompletePopup.thirdIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			LevelCompletePopup.ThirdIcon1Texture = www.texture;
		}



		
	}

	/// <summary>
	/// Same steps as saveMenuTextures, applied to LevelFailPopup. Because it starts last in
	/// ReadPopupData, its URLs are the ones left in the static slots.
	/// </summary>
	public IEnumerator saveLevelFailTextures()
	{
		Texture1url = LevelFailPopup.LeftIconTextureURL;
		link1url = LevelFailPopup.LeftIconURL;

		Texture2url = LevelFailPopup.RightIconTextureURL;
		link2url = LevelFailPopup.RightIconURL;

		Texture3url = LevelFailPopup.LeftIcon1TextureURL;
		link3url = LevelFailPopup.LeftIcon1URL;

		Texture4url = LevelFailPopup.RightIcon1TextureURL;
		link4url = LevelFailPopup.RightIcon1URL;

		Texture5url = LevelFailPopup.thirdIconTextureURL;
		link5url = LevelFailPopup.ThirdIconURL;

		Texture6url = LevelFailPopup.thirdIcon1TextureURL;
		link6url = LevelFailPopup.ThirdIcon1URL;

		WWW www = new WWW (LevelFailPopup.LeftIconTextureURL);
		yield return www;
		if (www.error == null) {
			LevelFailPopup.LeftIconTexture = www.texture;
		}

		www = new WWW (LevelFailPopup.RightIconTextureURL);
		yield return www;
		if (www.error == null) {
			LevelFailPopup.RightIconTexture = www.texture;
		}

		www = new WWW (LevelFailPopup.thirdIconTextureURL);
		yield return www;
		if (www.error == null) {
			LevelFailPopup.ThirdIconTexture = www.texture;
		}

		www = new WWW (LevelFailPopup.LeftIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			LevelFailPopup.LeftIcon1Texture = www.texture;
		}

		www = new WWW (LevelFailPopup.RightIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			LevelFailPopup.RightIcon1Texture = www.texture;
		}

		www = new WWW (LevelFailPopup.thirdIcon1TextureURL);
		yield return www;
		if (www.error == null) {
			LevelFailPopup.ThirdIcon1Texture = www.texture;
		}
	}

	/// <summary>
	/// Waits waitTime seconds, then loads the scene named by AdIDs.NextLevel. readDataToVariables,
	/// showMenuAd, LoadMarketURL and CloseMenuAd all end by starting it.
	/// </summary>
	public IEnumerator LoadNextLevel(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		Application.LoadLevel (AdIDs.NextLevel);
	}
	#endregion NextLevel

	#region MenuAd
	/// <summary>
	/// Downloads the image chosen by orientation and shows it through createObj. On a download
	/// error it loads the next scene instead. On success no scene load is scheduled here, so
	/// leaving the ad depends on LoadMarketURL or CloseMenuAd.
	/// </summary>
	IEnumerator showMenuAd ()
	{
		// Returns at once if this instance has already shown a menu ad.
		if(isMenuAdShown)
		{
			yield break;
		}
		if (AdIDs.IsPortraitGame) 
		{
			MenuAdImageURL = xmlDoc.SelectNodes ("gameconfigs/mpad")[0].Attributes.GetNamedItem ("img1").Value;

		}else
		{
			MenuAdImageURL = xmlDoc.SelectNodes ("gameconfigs/mpad")[0].Attributes.GetNamedItem ("img2").Value;
		}

		WWW www = new WWW (MenuAdImageURL);
		yield return www;
		if (www.error == null) {
			MenuAdTexture = www.texture;
			isMenuAdShown = true;
			createObj ();
		} else {
			StartCoroutine (LoadNextLevel (AdIDs.NextLevelLoadTime));
		}
		
	}
	
	/// <summary>
	/// Reads the mpad link from xmlDoc when called, so a document must already be loaded. The scene
	/// load is started first, but its zero wait resumes only on a later frame, so OpenURL runs
	/// before the scene changes.
	/// </summary>
	public void LoadMarketURL()
	{

		string MarketURL = xmlDoc.SelectNodes ("gameconfigs/mpad")[0].Attributes.GetNamedItem ("linkto").Value;
		StartCoroutine (LoadNextLevel (0));
		Application.OpenURL (MarketURL);
		
	}

	public void CloseMenuAd()
	{
		// A half-second delay comes before the scene load.
		StartCoroutine (LoadNextLevel (.5f));
	}
	
	/// <summary>
	/// Does nothing if a MenuAdButtonHandler already exists in the scene, so repeated calls do not
	/// stack two ads. Otherwise it loads the MenuAd prefab from Resources and expects at least two
	/// child renderers. The first is stretched over the view and shows MenuAdTexture; the second is
	/// moved along x.
	/// </summary>
	void createObj()
	{
		if (FindObjectOfType<MenuAdButtonHandler> ()) {

			return;
		}

		GameObject go = Instantiate (Resources.Load ("Prefabs/MenuAd")) as GameObject;
		Renderer[] objs = go.GetComponentsInChildren<Renderer> ();
		// Gives the orthographic view size in world units. For example, orthographicSize 5 and
		// aspect 1.5 give a height of 10 and a width of 15.
		float height = Camera.main.orthographicSize * 2.0f;
		float width = Camera.main.aspect * height;
		
		objs [0].transform.localScale = new Vector3 (width, height, 1);
		objs [0].material.mainTexture = MenuAdTexture;
		// Sets x to half the view width minus the object's own x scale, so 7.5 minus its scale in
		// the example above. Its y and z are kept.
		objs [1].transform.position = new Vector3 (width / 2 - objs [1].transform.localScale.x, objs [1].transform.position.y, objs [1].transform.position.z);

	}
	#endregion MenuAd

	#region SaveLoadEditorData
	
	/// <summary>
	/// Resources.Load takes a name without an extension, so a trailing ".xml" is stripped and the
	/// result is written back to AdIDs for later calls. For example, "config.xml" becomes "config".
	/// XML parse errors and any other exception, such as a null asset, are caught and logged,
	/// leaving xmlDoc as an empty document.
	/// </summary>
	void LoadLocalXML()
	{
		try {
			xmlDoc = new XmlDocument();
			
			if(AdIDs.Resources_XML_FileName.EndsWith(".xml"))
			{
				AdIDs.Resources_XML_FileName = AdIDs.Resources_XML_FileName.Substring(0,AdIDs.Resources_XML_FileName.Length-4);
			}
			
			TextAsset xmlData = (TextAsset) Resources.Load (AdIDs.Resources_XML_FileName);
			xmlDoc.LoadXml (xmlData.text); 
		
			
		} 
		catch (XmlException e) {
			BribeviaDebug.LogError ("Bribevia XML reading error please check resources xml file name with the name you have given "+e.Message);
		}
		catch(System.Exception)
		{
			Debug.Log ("Exception ");
		}
	}
	
	/// <summary>
	/// Writes the current AdIDs settings into Resources/EditorDetails.xml under
	/// Application.dataPath, the file GetAdDetails reads back. Each "//adsetup/Name" query matches
	/// that element anywhere in the file and overwrites every match. An element missing from the
	/// file is not created, so its value is not saved.
	/// </summary>
	public static void SaveAdDetails ()
	{
		string filepath = Application.dataPath + "/Resources/EditorDetails.xml";
		
		XmlDocument doc = new XmlDocument ();
		doc.Load (filepath);
		
		XmlNodeList nodeList = doc.SelectNodes ("//adsetup/AdmobID");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.Admob_ID;
		}
		
		nodeList = doc.SelectNodes ("//adsetup/AppodealKey");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.AppodealKey;
		}
		
		nodeList = doc.SelectNodes ("//adsetup/XmlUrl");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.XML_Url;
		}
		
		nodeList = doc.SelectNodes ("//adsetup/BackUpXmlUrl");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.Backup_XML_Url;
		}
		
		nodeList = doc.SelectNodes ("//adsetup/LocalXmlFileName");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.Resources_XML_FileName;
		}

		nodeList = doc.SelectNodes ("//adsetup/XmlID");
		
		foreach (XmlNode n in nodeList)
		{
			// Stored as text and parsed back by GetAdDetails with int.Parse. The bool and float
			// values below likewise round-trip through bool.Parse and float.Parse.
			n.InnerText = AdIDs.Xml_ID.ToString ();
		}
		
		nodeList = doc.SelectNodes ("//adsetup/IsPortraitGame");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.IsPortraitGame.ToString ();
		}
		
		nodeList = doc.SelectNodes ("//adsetup/NextLevel");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.NextLevel;
		}
		
		nodeList = doc.SelectNodes ("//adsetup/LevelLoadTime");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.NextLevelLoadTime.ToString();
		}
		
		nodeList = doc.SelectNodes ("//adsetup/AdDelayTime");
		
		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.AdDelayTime.ToString();
		}

		nodeList = doc.SelectNodes ("//adsetup/ClientID");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.ClientID;
		}
		
		nodeList = doc.SelectNodes ("//adsetup/LeaderBoardID");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.LeaderBoardID;
		}

		nodeList = doc.SelectNodes ("//adsetup/MarketLink");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.GameUrl;
		}

		nodeList = doc.SelectNodes ("//adsetup/GameName");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.GameName;
		}

		nodeList = doc.SelectNodes ("//adsetup/GameCaption");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.GameCaption;
		}

		nodeList = doc.SelectNodes ("//adsetup/GameIconURL");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.IconURL;
		}

		nodeList = doc.SelectNodes ("//adsetup/GameDescription");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.Description;
		}

		nodeList = doc.SelectNodes ("//adsetup/GamePackageName");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.GamePackageName;
		}

		nodeList = doc.SelectNodes ("//adsetup/GoogleIABKey");

		foreach (XmlNode n in nodeList)
		{
			n.InnerText = AdIDs.GoogleIABKey;
		}

		
		// Nothing reaches disk until every element has been updated, so an exception earlier
		// leaves the file as it was.
		doc.Save (filepath);
		
		
		
	}
	
	/// <summary>
	/// Reads EditorDetails from Resources into the AdIDs statics, the reverse of SaveAdDetails.
	/// Each path starts at the root adsetup element and takes the first match, so a missing element
	/// yields null and throws. Assignments run in order, so a failure partway through leaves the
	/// earlier AdIDs fields updated and the later ones untouched.
	/// </summary>
	public static void GetAdDetails()
	{
		XmlDocument doc = new XmlDocument ();
		TextAsset localdata = (TextAsset)Resources.Load ("EditorDetails");
		string xmlData = localdata.text;
		
		doc.LoadXml( xmlData );
		
		AdIDs.Admob_ID = doc.SelectNodes("adsetup/AdmobID")[0].InnerText;
		
		AdIDs.AppodealKey = doc.SelectNodes ("adsetup/AppodealKey")[0].InnerText;
		
		AdIDs.XML_Url = doc.SelectNodes ("adsetup/XmlUrl")[0].InnerText;
		
		AdIDs.Backup_XML_Url = doc.SelectNodes  ("adsetup/BackUpXmlUrl")[0].InnerText;
		
		AdIDs.Resources_XML_FileName = doc.SelectNodes  ("adsetup/LocalXmlFileName")[0].InnerText;

		// XmlID, IsPortraitGame and LevelLoadTime must hold parseable text or these lines throw.
		// AdDelayTime is not read here; it comes from the AdDelay node in readDataToVariables.
		AdIDs.Xml_ID = int.Parse( doc.SelectNodes  ("adsetup/XmlID")[0].InnerText);

		AdIDs.IsPortraitGame = bool.Parse(doc.SelectNodes  ("adsetup/IsPortraitGame")[0].InnerText);
		
		AdIDs.NextLevel = doc.SelectNodes ("adsetup/NextLevel")[0].InnerText;
		
		AdIDs.NextLevelLoadTime = float.Parse( doc.SelectNodes("adsetup/LevelLoadTime")[0].InnerText);

		AdIDs.ClientID = doc.SelectNodes("adsetup/ClientID")[0].InnerText;

		AdIDs.LeaderBoardID = doc.SelectNodes("adsetup/LeaderBoardID")[0].InnerText;

		AdIDs.GameUrl = doc.SelectNodes("adsetup/MarketLink")[0].InnerText;

		AdIDs.GameName = doc.SelectNodes("adsetup/GameName")[0].InnerText;

		AdIDs.GameCaption = doc.SelectNodes("adsetup/GameCaption")[0].InnerText;

		AdIDs.IconURL = doc.SelectNodes("adsetup/GameIconURL")[0].InnerText;

		AdIDs.Description = doc.SelectNodes("adsetup/GameDescription")[0].InnerText;

		AdIDs.GamePackageName = doc.SelectNodes("adsetup/GamePackageName")[0].InnerText;

		AdIDs.GoogleIABKey = doc.SelectNodes("adsetup/GoogleIABKey")[0].InnerText;

		

		
	}
	#endregion SaveLoad
	
	public static bool IsInternetAvailable()
	{
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Public entry to createObj. It shows MenuAdTexture as currently set and does nothing when a
	/// menu ad object already exists.
	/// </summary>
	public void showMenuAddisplay()
	{
		createObj ();
	}
}
