/*
 * Loads the remote ad configuration XML at startup and copies its values into fields and static
 * settings used by the ad manager. It falls back from the main URL to the backup URL and then to a
 * bundled resource. LoadXMLData is the entry coroutine; after loading it calls
 * readDataToVariables, which sets up Chartboost and AdMob timing. Setup then either downloads and
 * shows a full-screen menu ad or moves on to the next scene. The parsed document stays in the
 * static xmlDoc, which showMenuAd and LoadMarketURL read again later, so they depend on loading
 * having finished. The editor helpers save and restore AdIDs settings through an EditorDetails.xml
 * resource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Pairs left and right icon URLs with the textures downloaded for them, one instance each for the
/// menu, level fail and level complete popups.
/// </summary>
public class AdDetails
{
		public string LeftIconURL;
		public string RightIconURL;
		public string LeftIconTextureURL;
		public string RightIconTextureURL;
		
		public Texture2D LeftIconTexture;
		public Texture2D RightIconTexture;
	
}

public class IntegerReadXML : IntegerMoreGames {
			
			/// <summary>
			/// Raw value of the game's st attribute: four underscore-separated fields, split apart
			/// in readDataToVariables.
			/// </summary>
			[HideInInspector]
			public string CurrentIDInfo;
			
			[HideInInspector]
			public string CurrentIDPopupInfo;
			[HideInInspector]
			public string CurrentIDLeftPopupInfo;
			[HideInInspector]
			public string CurrentIDRightPopupInfo;
			
			
			/// <summary>
			/// Strings of GameState numbers; ShowAd uses an ad network for a state when that
			/// state's number appears anywhere in its string.
			/// </summary>
			[HideInInspector]
			public string AdmobXmlData = string.Empty;
			[HideInInspector]
			public string ChartboostXmlData = string.Empty;
			
			[HideInInspector]
			public string MenuAdImageURL;
			/// <summary>
			/// Static, so it keeps its value across instances; set from the MoreGames url attribute
			/// and used by ShowMoreGamesNew.
			/// </summary>
			[HideInInspector]
			public static string MoreGamesPackageName = string.Empty;
			[HideInInspector]
			public bool IsMenuAdOn;
			[HideInInspector]
			public bool NeedMoreGames;
	
			[HideInInspector]
			public bool CanShowAd=true;
			
			[HideInInspector]
			public bool IsChartboostOn;
			[HideInInspector]
			public bool IsNoAdsButton;
			
			[HideInInspector]
			public Texture2D MenuAdTexture;
			[HideInInspector]
			public Texture2D MoreGamesPopupTexture;
			
			[HideInInspector]
			public string PublisherName = "Sample+Studios";

			[HideInInspector]
			public string PromoCode = "PROMO2015";
			
			/// <summary>
			/// Link from the game-specific mpadlinkto attribute; it stays empty unless a
			/// game-specific menu ad image was found, and then LoadMarketURL uses it instead of the
			/// shared link.
			/// </summary>
			private string mpadLinkToNew = string.Empty;
			
			/// <summary>
			/// Shared parsed configuration; showMenuAd and LoadMarketURL read it again after
			/// loading, so LoadXMLData must fill it first.
			/// </summary>
			internal static XmlDocument xmlDoc;
			public AdDetails MenuPopup;
			public AdDetails LevelFailPopup,LevelCompletePopup;
			
			/// <summary>
			/// Set only after the menu ad image downloads, so later showMenuAd calls return at
			/// once.
			/// </summary>
			private bool isMenuAdShown;
			//seconds to wait before showing ads
			public static float levelCompAddDelay = 1f;
			/// <summary>
			/// Both values are overwritten from the lcDelay and lfDelay attributes and passed to
			/// Invoke in ShowAd before an AdMob interstitial.
			/// </summary>
			public static float levelFailAddDelay = 0f;
			
			/// <summary>
			/// When no network is reported it goes straight to the bundled resource; otherwise a
			/// download error on the main URL moves to the backup URL, and a second error moves to
			/// the resource.
			/// </summary>
			public IEnumerator LoadXMLData()
			{
				yield return new WaitForSeconds (0.0f);
				
				if(IsInternetAvailable())
				{
					WWW www=new WWW(AdIDs.XML_Url);
						yield return www;
						if(www.error==null)
						{
							xmlDoc=new XmlDocument();
							// A null resolver keeps LoadXml from fetching external DTDs or
							// entities referenced by the downloaded text.
							xmlDoc.XmlResolver=null;
							xmlDoc.LoadXml(www.text);
						}
						else
						{
							www=new WWW(AdIDs.Backup_XML_Url);
							yield return www;
							if(www.error==null)
							{
								xmlDoc=new XmlDocument();
								xmlDoc.XmlResolver=null;
								xmlDoc.LoadXml(www.text);
							}
							else
							{
								LoadLocalXML();
							}
						}
				}
				else
				{
		
			LoadLocalXML();
			}
		
			readDataToVariables();
			}
		
			/// <summary>
			/// Each lookup indexes [0] and reads .Value directly, so a missing required element or
			/// attribute throws and the remaining setup does not run. Only Promo, AdDelay, exithtml
			/// and adtoaddelay are optional. The game element is chosen by AdIDs.Xml_ID, e.g.
			/// Xml_ID 7 reads gameconfigs/g7.
			/// </summary>
			void readDataToVariables()
			{
			CurrentIDInfo=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("st").Value;
			PublisherName=xmlDoc.SelectNodes("gameconfigs/publisher")[0].Attributes.GetNamedItem("name").Value;
			MoreGamesPackageName=xmlDoc.SelectNodes("gameconfigs/MoreGames")[0].Attributes.GetNamedItem("url").Value;
			NeedMoreGames=bool.Parse(xmlDoc.SelectNodes("gameconfigs/MoreGames")[0].Attributes.GetNamedItem("need").Value);
			
			// Parsed with the invariant culture, so a value like 1.5 reads the same on devices
			// whose culture uses a comma decimal separator.
			levelCompAddDelay=float.Parse(xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("lcDelay").Value,CultureInfo.InvariantCulture);
			levelFailAddDelay=float.Parse(xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("lfDelay").Value,CultureInfo.InvariantCulture);
			

			if(xmlDoc.SelectNodes("gameconfigs/Promo").Count>0){
					PromoCode=xmlDoc.SelectNodes("gameconfigs/Promo")[0].Attributes.GetNamedItem("code").Value;
			}
			
			Debug.Log("current id info : "+CurrentIDInfo+" :: "+PromoCode);
			
				// Example: an st value of 1_3_34_0 turns the menu ad on, sets ChartboostXmlData to
				// 3 and AdmobXmlData to 34, and leaves the no-ads button off; fewer than four
				// fields throws IndexOutOfRangeException.
				string[] adinfo=CurrentIDInfo.Split('_');			
				if(adinfo[0]=="1"){
					IsMenuAdOn=true;
				}
				ChartboostXmlData=adinfo[1];
				AdmobXmlData=adinfo[2];
				if(adinfo[3]=="1"){IsNoAdsButton=true;}
			
			// Portrait games read mg1 and landscape games mg2, for both the more-games link and
			// the exit link.
			if(AdIDs.IsPortraitGame)
			{
				MoreGamesURL=xmlDoc.SelectNodes ("gameconfigs/mg1")[0].Attributes.GetNamedItem("linkto").Value;
				ExitPageURL=xmlDoc.SelectNodes ("gameconfigs/mg1")[0].Attributes.GetNamedItem("exitlinkto").Value;
			}
			else
			{//landscape
				MoreGamesURL=xmlDoc.SelectNodes ("gameconfigs/mg2")[0].Attributes.GetNamedItem("linkto").Value;
				ExitPageURL=xmlDoc.SelectNodes ("gameconfigs/mg2")[0].Attributes.GetNamedItem("exitlinkto").Value;
			}
			
			try{
			// A game-specific exithtml replaces the orientation-based exit link only when it is
			// longer than two characters; otherwise the catch logs and the default stays.
			if(xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("exithtml")!=null){
						string exitHTML=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("exithtml").Value;
						if(exitHTML!=null && exitHTML.Length>2)
						{
							ExitPageURL=exitHTML;
						}				
			}
			}
			catch(Exception expp){
			  Debug.Log("AdLogU5 error no exithtml found in xml.."+expp.Message);//default
			}
	
			if(Application.platform == RuntimePlatform.Android)
			{
				using (AndroidJavaClass jc = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
				{				
				}
			}
			
			// Optional global delay; int.Parse accepts only whole seconds here.
			if(xmlDoc.SelectNodes("gameconfigs/AdDelay").Count>0)
					{
						var timedelay=xmlDoc.SelectNodes("gameconfigs/AdDelay")[0].Attributes.GetNamedItem("seconds").Value;
						AdIDs.AdDelayTime=int.Parse(timedelay);
					}
			
			//chartboosts
			string cbappid=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("cbappid").Value;
			string cbsecret=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("cbsecret").Value;
			
			
			// The credentials are set before the SDK is started with them, and an interstitial is
			// cached for the default location ahead of ShowChartBoostU5.
			CBSettings.SetIOSAppId(cbappid);
			CBSettings.SetIOSAppSecret(cbsecret);
			Chartboost.instance.startChartboostWithDynamicIDs();
			Chartboost.cacheInterstitial(CBLocation.Default);  
			
			// Overwrites AdIDs.Admob_ID with this game's admobid, which nextAdRequestTime later
			// uses for its requests.
			AdIDs.Admob_ID=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("admobid").Value;
			PromiseAdsManager.requestAt=(int)AdIDs.AdDelayTime - 15;
			PromiseAdsManager.adshowenAt = -(int)AdIDs.AdDelayTime;
			
			// A game-specific adtoaddelay, when present and non-empty, overrides the AdDelay
			// value; it too must be a whole number.
			try{
			if(xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("adtoaddelay")!=null){
						string tempdata=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("adtoaddelay").Value;
						if(tempdata!=null && tempdata.Length>0)
						{
							AdIDs.AdDelayTime=int.Parse(tempdata);
						}				
			}
			}
			catch(Exception expp){
			  Debug.Log("AdLogU5 error no adtoaddelay found in xml.."+expp.Message);//default
			}
				// Derives the ad timers from the final delay: requestAt is how long after an AdMob
				// ad is shown the next one gets requested, and adshowenAt starts at minus the
				// delay. For delays of 15 or more, the ShowAd gate (Time.time > adshowenAt +
				// AdDelayTime) is therefore open from the start. Example: 90 gives requestAt 75
				// and adshowenAt -90, so the next ad is requested 15 s before the gate reopens. A
				// delay of 10 would give requestAt -5, so both become 1 and -1 instead, and the
				// first ad is allowed only after 9 s.
				if(AdIDs.AdDelayTime<15)
				{PromiseAdsManager.requestAt=1;
					PromiseAdsManager.adshowenAt = -1;
				}
				else{				
				PromiseAdsManager.requestAt=(int)AdIDs.AdDelayTime - 15;
				PromiseAdsManager.adshowenAt = -(int)AdIDs.AdDelayTime;
				}					
			
			// Both paths end in LoadNextLevel; showMenuAd reaches it through LoadMarketURL,
			// CloseMenuAd or a failed image download.
			if(IsMenuAdOn && IsInternetAvailable())
			{
				StartCoroutine(showMenuAd());
			}
			else
			{
				StartCoroutine(LoadNextLevel(AdIDs.NextLevelLoadTime));
			}
			
				GPlus.Instance.Create();
		}
	
		

	/// <summary>
	/// The manager object survives this scene load because PromiseAdsManager calls
	/// DontDestroyOnLoad in Awake.
	/// </summary>
	public IEnumerator LoadNextLevel(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(AdIDs.NextLevel);
	}
		
		
		/// <summary>
		/// Picks the shared mpad image for the orientation (img1 portrait, img2 landscape). A
		/// game-specific mpad longer than two characters replaces it, together with its mpadlinkto
		/// link. The image is then downloaded: success shows the ad, failure moves on to the next
		/// scene.
		/// </summary>
		private IEnumerator showMenuAd()
		{
			if(isMenuAdShown){				
				yield break;
			}	
			
			if(AdIDs.IsPortraitGame)
			{//portrait
				MenuAdImageURL=xmlDoc.SelectNodes ("gameconfigs/mpad")[0].Attributes.GetNamedItem("img1").Value;
			}
			else//landscape
			{
				MenuAdImageURL=xmlDoc.SelectNodes ("gameconfigs/mpad")[0].Attributes.GetNamedItem("img2").Value;
			}			
			
			
		try{
			if(xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("mpad")!=null){
						string tempdata=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("mpad").Value;
						if(tempdata!=null && tempdata.Length>2)
						{
							MenuAdImageURL=tempdata;		
							mpadLinkToNew=xmlDoc.SelectNodes("gameconfigs/g"+AdIDs.Xml_ID)[0].Attributes.GetNamedItem("mpadlinkto").Value;
						}				
			}
			}
			catch(Exception expp){
			  Debug.Log("AdLogU5 error no mpad specific to game found in xml.."+expp.Message);//default
			}
			
			
			
			WWW www=new WWW(MenuAdImageURL);
			yield return www;
			if(www.error==null) 
			{
				MenuAdTexture=www.texture;
				isMenuAdShown=true;
				createObj();
			}
			else
			{
				StartCoroutine(LoadNextLevel(AdIDs.NextLevelLoadTime));
			}
		}
		
		/// <summary>
		/// LoadNextLevel(0) is started before OpenURL, but its wait puts the scene load after this
		/// method has returned.
		/// </summary>
		public void LoadMarketURL()
		{		
		
			string linkfinal=xmlDoc.SelectNodes("gameconfigs/mpad")[0].Attributes.GetNamedItem("linkto").Value;	
			if(mpadLinkToNew!=string.Empty)
			{
				linkfinal=mpadLinkToNew;
			}
			
			StartCoroutine(LoadNextLevel(0));
			Application.OpenURL(linkfinal);			
		}
		
		/// <summary>
		/// The next scene loads half a second later; MenuAdButtonHandler has already hidden its own
		/// object by then.
		/// </summary>
		public void CloseMenuAd()
		{
			StartCoroutine(LoadNextLevel(.5f));
		}
		
		/// <summary>
		/// Creates the menu ad prefab only when no MenuAdButtonHandler exists in the scene yet.
		/// </summary>
		void createObj()
		{
			if(FindObjectOfType<MenuAdButtonHandler>()){
				return;
			}						
			
			GameObject obj=Instantiate(Resources.Load("Prefabs/MenuAd")) as GameObject; 
			
			Renderer[] rends=obj.GetComponentsInChildren<Renderer>();
			
			// An orthographic camera shows 2 × orthographicSize world units vertically; e.g. size
			// 5 with aspect 1.6 gives a 10 by 16 view, which renderer 0 is scaled to cover while
			// it displays the ad texture.
			float camHeight= Camera.main.orthographicSize * 2f;
			float camWidth= Camera.main.aspect * camHeight;
			
			
			rends[0].transform.localScale=new Vector3(camWidth,camHeight,1f);
			rends[0].material.mainTexture=MenuAdTexture;
			// Renderer 1 keeps its y and z but moves to x = half the view width minus its own x
			// scale, e.g. 8 - 1 = 7 for scale 1, inside the right edge when the view is centred on
			// x = 0.
			rends[1].transform.position=new Vector3(camWidth/2 - rends[1].transform.localScale.x,rends[1].transform.position.y,rends[1].transform.position.z);
			
		}
		
		/// <summary>
		/// Fallback that reads the configuration bundled under Resources; a load or parse exception
		/// is caught, leaving xmlDoc as a new, empty document.
		/// </summary>
		private void LoadLocalXML(){
			try{
			xmlDoc=new XmlDocument();
			
			// Resources.Load takes a path without extension, so a trailing .xml is cut off, e.g.
			// config.xml becomes config; the trimmed name is written back into AdIDs.
			if(AdIDs.Resources_XML_FileName.EndsWith(".xml"))
			{
				AdIDs.Resources_XML_FileName=AdIDs.Resources_XML_FileName.Substring(0,AdIDs.Resources_XML_FileName.Length-4);
			}
			
			TextAsset text = (TextAsset)Resources.Load(AdIDs.Resources_XML_FileName);
			xmlDoc.LoadXml(text.text);
			
			}
			catch (XmlException){
			}
			catch(Exception){
				Debug.Log("Exception ");
			}
		}
		
		#region EDITOR STAFF
		
		/// <summary>
		/// Loads EditorDetails.xml from the project's Resources folder on disk, sets the text of
		/// every matching adsetup child to the current AdIDs value, and saves the file back.
		/// Numbers use the invariant culture and bools become True or False, all of which
		/// GetAdDetails parses back.
		/// </summary>
		public static void SaveAdDetails()
		{
			string Location=Application.dataPath+"/Resources/EditorDetails.xml";		
			XmlDocument xdoc=new XmlDocument();
			
			xdoc.Load(Location);
			XmlNodeList nodes=xdoc.SelectNodes ("//adsetup/AdmobID");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.Admob_ID;
			}
			
			nodes=xdoc.SelectNodes ("//adsetup/AppodealKey");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.AppodealKey;
			}
			nodes=xdoc.SelectNodes ("//adsetup/XmlUrl");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.XML_Url;
			}
			nodes=xdoc.SelectNodes ("//adsetup/BackUpXmlUrl");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.Backup_XML_Url;
			}		
			nodes=xdoc.SelectNodes ("//adsetup/LocalXmlFileName");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.Resources_XML_FileName;
			}
			nodes=xdoc.SelectNodes ("//adsetup/XmlID");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.Xml_ID.ToString();
			}
		  nodes=xdoc.SelectNodes ("//adsetup/IsPortraitGame");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.IsPortraitGame.ToString();
			}
			nodes=xdoc.SelectNodes ("//adsetup/NextLevel");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.NextLevel;
			}
			nodes=xdoc.SelectNodes ("//adsetup/LevelLoadTime");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.NextLevelLoadTime.ToString(CultureInfo.InvariantCulture);
			}
			nodes=xdoc.SelectNodes ("//adsetup/AdDelayTime");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.AdDelayTime.ToString(CultureInfo.InvariantCulture);
			}
			
			//gamecenter
			nodes=xdoc.SelectNodes ("//adsetup/ClientID");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.ClientID;
			}
			nodes=xdoc.SelectNodes ("//adsetup/LeaderBoardID");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.LeaderBoardID;
			}
			nodes=xdoc.SelectNodes ("//adsetup/MarketLink");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.GameUrl;
			}
			nodes=xdoc.SelectNodes ("//adsetup/GameName");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.GameName;
			}
			nodes=xdoc.SelectNodes ("//adsetup/GameCaption");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.GameCaption;
			}

			nodes=xdoc.SelectNodes ("//adsetup/GameIconURL");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.IconURL;
			}
			nodes=xdoc.SelectNodes ("//adsetup/GameDescription");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.Description;
			}
			nodes=xdoc.SelectNodes ("//adsetup/GamePackageName");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.GamePackageName;
			}
			
			nodes=xdoc.SelectNodes ("//adsetup/GoogleIABKey");
			foreach (XmlNode node in nodes){
				node.InnerText=AdIDs.GoogleIABKey;
			}
			
			
			
			xdoc.Save(Location);
			
		}
		
		/// <summary>
		/// Reads the same settings back through Resources, taking the first match under the root
		/// adsetup element. A missing element throws, and XmlID, IsPortraitGame, LevelLoadTime and
		/// AdDelayTime must parse as int, bool and invariant-culture floats.
		/// </summary>
		public static void GetAdDetails()
		{
			XmlDocument xdoc=new XmlDocument();
			string data=((TextAsset)Resources.Load ("EditorDetails")).text;			
			xdoc.LoadXml(data);
			AdIDs.Admob_ID=xdoc.SelectNodes ("adsetup/AdmobID")[0].InnerText;
			AdIDs.AppodealKey=xdoc.SelectNodes ("adsetup/AppodealKey")[0].InnerText;
			AdIDs.XML_Url=xdoc.SelectNodes ("adsetup/XmlUrl")[0].InnerText;
			AdIDs.Backup_XML_Url=xdoc.SelectNodes ("adsetup/BackUpXmlUrl")[0].InnerText;
			AdIDs.Resources_XML_FileName= xdoc.SelectNodes ("adsetup/LocalXmlFileName")[0].InnerText;
			AdIDs.Xml_ID=int.Parse (xdoc.SelectNodes ("adsetup/XmlID")[0].InnerText);
			AdIDs.IsPortraitGame=bool.Parse(xdoc.SelectNodes ("adsetup/IsPortraitGame")[0].InnerText);
			AdIDs.NextLevel=xdoc.SelectNodes ("adsetup/NextLevel")[0].InnerText;
			AdIDs.NextLevelLoadTime=float.Parse(xdoc.SelectNodes ("adsetup/LevelLoadTime")[0].InnerText,CultureInfo.InvariantCulture);
			AdIDs.AdDelayTime=float.Parse(xdoc.SelectNodes ("adsetup/AdDelayTime")[0].InnerText,CultureInfo.InvariantCulture);
			
			
			
			AdIDs.ClientID=xdoc.SelectNodes ("adsetup/ClientID")[0].InnerText;
			AdIDs.LeaderBoardID=xdoc.SelectNodes ("adsetup/LeaderBoardID")[0].InnerText;
			AdIDs.GameUrl=xdoc.SelectNodes ("adsetup/MarketLink")[0].InnerText;
			AdIDs.GameName=xdoc.SelectNodes ("adsetup/GameName")[0].InnerText;
			AdIDs.GameCaption=xdoc.SelectNodes ("adsetup/GameCaption")[0].InnerText;
			AdIDs.IconURL=xdoc.SelectNodes ("adsetup/GameIconURL")[0].InnerText;
			AdIDs.Description=xdoc.SelectNodes ("adsetup/GameDescription")[0].InnerText;
			AdIDs.GamePackageName=xdoc.SelectNodes ("adsetup/GamePackageName")[0].InnerText;
			
			AdIDs.GoogleIABKey=xdoc.SelectNodes ("adsetup/GoogleIABKey")[0].InnerText;
		}
		
		#endregion
		
		#region MISC STUFF
		/// <summary>
		/// True whenever Unity reports carrier or local-network reachability; no request is made,
		/// so a server can still be unreachable.
		/// </summary>
		public static bool IsInternetAvailable(){
		if(!((Application.internetReachability == NetworkReachability.NotReachable)))
					{return true;}
		else  {
					 return false;}
		}
		#endregion
		
		
	
}
