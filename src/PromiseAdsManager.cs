/*
 * Drives ad display for each game state. For MENU, LEVEL_FAIL and LEVEL_COMPLETE it calls
 * ShowGplus when online, and any other state calls HideGplus. It then may show a Chartboost
 * interstitial, an AdMob interstitial gated by a time window, or a rate popup. It inherits the XML
 * loader, so Start launches LoadXMLData, whose parsed ad strings and delays drive ShowAd. Awake
 * keeps the object across scenes, so the static timers and pending Invoke calls survive LoadLevel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ChartboostSDK;

public class PromiseAdsManager : IntegerReadXML {
		
	
	/// <summary>
	/// Defaults that match a 90-second delay; readDataToVariables replaces both from the XML.
	/// </summary>
	public static float adshowenAt =-(90);
	public static int requestAt =75;
	
	/// <summary>
	/// Lets only the first MENU call schedule an AdMob request 5 s later.
	/// </summary>
	private bool firstTimeToMenu;
	
	private static PromiseAdsManager _instance=null;
	
	public void ShowAd (GameState currentState) { 
		
		if(!firstTimeToMenu && currentState==GameState.MENU)
		{
			firstTimeToMenu=true;
			Invoke("nextAdRequestTime",5);
		}
		if(currentState==GameState.LEVEL_FAIL || currentState==GameState.LEVEL_COMPLETE || currentState==GameState.MENU)
		{
			if(IntegerReadXML.IsInternetAvailable())
			ShowGplus();						
		}
		else
		{HideGplus();}
				if(PlayerPrefs.GetString("NoAds","false")!="true")				
			{					
					// Matches the state's number as a substring, e.g. ChartboostXmlData 13 shows
					// Chartboost for states 1 and 3; no time gate applies here, only the NoAds
					// preference.
					if(ChartboostXmlData.Contains(((int)currentState).ToString()))			
							{																										
								ShowChartBoostU5();
								Debug.Log("AdLog Chartboost working.. ");								
							}						
			}
			
			
			// The AdMob window opens once AdDelayTime seconds have passed since the last AdMob ad
			// was shown; after RemoveAds it never opens.
			if(Time.time>adshowenAt+AdIDs.AdDelayTime && PlayerPrefs.GetString("NoAds","false")!="true")
			{				
				
				if(AdmobXmlData.Contains(((int)currentState).ToString()))
				{
					if(AdMobAndroid.isInterstitalReady()){					
						// Level-end ads wait the XML delays through Invoke; other states show
						// immediately.
						if(currentState==GameState.LEVEL_COMPLETE)
						{
							Invoke("showAdmobFinalU5",levelCompAddDelay);
						}
						else if(currentState == GameState.LEVEL_FAIL){
							Invoke("showAdmobFinalU5",levelFailAddDelay);
						}
						else{
							showAdmobFinalU5();
						}
						}
					else{
						Debug.Log("AdLog  Ad not readdy...");
					}
						
				}
				else if((currentState==GameState.MENU) && IsMenuAdOn)
				{
					IsMenuAdOn=false;
				}
			}
			
			else if (currentState==GameState.LEVEL_COMPLETE || currentState==GameState.LEVEL_FAIL)
			{
				if(PlayerPrefs.GetString("rated","false")!="true")
				ShowRatePopup();
			}
			
    }
	
	void ShowChartBoostU5(){
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
	
	/// <summary>
	/// Showing restarts the window at Time.time and schedules the next request requestAt seconds
	/// later, which is 15 s before the window reopens when the delay is 15 or more.
	/// </summary>
	void showAdmobFinalU5()
	{
		AdMobAndroid.displayInterstital();
		adshowenAt=Time.time;
		Invoke("nextAdRequestTime",requestAt);					
		Debug.Log("AdLog  Ad readdy and Showing.....");
	}
	
	void nextAdRequestTime()
	{
		AdMobAndroid.requestInterstital(AdIDs.Admob_ID);
		
		Debug.Log("AdLog requested Ad.");
	}
	
	public 	void RemoveAds()
		{
			PlayerPrefs.SetString("NoAds","true");
		}
		
		
	IEnumerator NextAdDelay(float waitTime)
	{
		CanShowAd=false;
		yield return new WaitForSeconds(waitTime);
		CanShowAd=true;
	}
	
	#region PROMOCODE REGION	
	
		void PromoCallBack(string enteredCode){
			
			// Compared case-insensitively; the code itself is the PlayerPrefs key, so each code is
			// accepted once per device.
			if(enteredCode.ToLower()==PromoCode.ToLower()){				
					if(PlayerPrefs.HasKey(PromoCode)){
					ShowToast("PromoCode used already");
					}
					else{
					PlayerPrefs.SetString(PromoCode,"used");
					ShowToast("PromoCode accepted");
					}
			}
			else{
				ShowToast("PromoCode is incorrect..");
			}
		}		
	#endregion	
	
	
	public void ShowMoreGamesNew(){
		
				// With NeedMoreGames set, opens the configured package's store page unless the
				// name is three characters or fewer or matches this game; otherwise opens a store
				// search for the publisher.
				if(Instance.NeedMoreGames)
				{
					if(MoreGamesPackageName.Length>3 && (MoreGamesPackageName!=AdIDs.GamePackageName))
					{
						string url="market://details?id="+MoreGamesPackageName;
						Application.OpenURL(url);
					}
				}
				else
				{
					string myString="market://search?q=pub:{0}";
					string url=string.Format(myString,Instance.PublisherName);
					Application.OpenURL(url);					
				}
			}

			void OnGUI(){
				
			}
			
	
			public void RateCallBack(string rateresult){
				if(rateresult.Length>2)
				{
				PlayerPrefs.SetString("rated","true");
				}
			}
	/// <summary>
	/// Found lazily with FindObjectOfType and cached; null when no instance exists in the scene.
	/// </summary>
	public static PromiseAdsManager Instance {
		get {
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(PromiseAdsManager)) as PromiseAdsManager;
		
			}	
			
			return _instance;
		}
	}
	
	/// <summary>
	/// Awake runs before Start, so AdIDs.GetAllIDs completes before LoadXMLData reads AdIDs.XML_Url
	/// and the other IDs.
	/// </summary>
	void Awake()
	{
		DontDestroyOnLoad(this);
		#region ID SETTING		
		GameObjName=name;
		AdIDs.GetAllIDs();
		
		
		Debug.Log("Admob id : "+AdIDs.Admob_ID+" :: GameObj name :: "+GameObjName);
		#endregion
	}

	void Start () {		
		#region XML
		StartCoroutine(LoadXMLData());		
		#endregion
	}
	
	
}
