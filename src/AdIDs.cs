using UnityEngine;

/// <summary>
/// The ad setup, loaded from Resources/EditorDetails.xml at Awake and partly overridden by the ad config.
/// </summary>
public static class AdIDs {
	
	public static string Admob_ID;
	public static string AppodealKey;
	public static string XML_Url;
	public static string Backup_XML_Url;
	public static string Resources_XML_FileName;
	public static int Xml_ID;
	public static bool IsPortraitGame;
	public static string NextLevel;
	public static float NextLevelLoadTime;
	// Matches PromiseAdsManager's defaults until EditorDetails or the config sets it.
	public static float AdDelayTime = 90;
	
	public static string ClientID;
	public static string LeaderBoardID;
	public static string GameUrl;
	public static string GameName;
	public static string GameCaption;
	public static string IconURL;
	public static string Description;
	public static string GamePackageName;
	public static string GoogleIABKey;
	
	public static void GetAllIDs()
	{
		IntegerReadXML.GetAdDetails();
	}
}
