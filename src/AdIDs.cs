/// <summary>
/// The ad settings: read from Resources/EditorDetails.xml by OBMENOReadXML.GetAdDetails and written
/// back by SaveAdDetails.
/// </summary>
public static class AdIDs
{
	public static string Admob_ID;
	public static string AppodealKey;
	public static string XML_Url;
	public static string Backup_XML_Url;
	public static string Resources_XML_FileName;
	public static int Xml_ID;
	public static bool IsPortraitGame;
	public static string NextLevel;
	public static float NextLevelLoadTime;
	public static float AdDelayTime;
	public static string ClientID;
	public static string LeaderBoardID;
	public static string GameUrl;
	public static string GameName;
	public static string GameCaption;
	public static string IconURL;
	public static string Description;
	public static string GamePackageName;
	public static string GoogleIABKey;
}
