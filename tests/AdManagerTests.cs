using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class AdManagerTests : GameTest
{
	const string Plugin = "Android com.bribevia.moregames.webViewClass.";

	[Fact]
	public void StartReadsTheBundledConfigOfflineAndLoadsTheNextLevel()
	{
		PromiseAdsManager manager = Start();
		Assert.Equal("0_13_23_0", manager.CurrentIDInfo);
		Assert.Equal("Sample+Studios", manager.PublisherName);
		Assert.False(manager.IsMenuAdOn);
		Assert.False(manager.IsNoAdsButton);
		Assert.Equal("13", manager.ChartboostXmlData);
		Assert.Equal("23", manager.AdmobXmlData);
		Assert.Equal(1, IntegerReadXML.levelCompAddDelay);
		Assert.Equal(0, IntegerReadXML.levelFailAddDelay);
		Assert.Equal("http://localhost:8080/moregames.html", manager.MoreGamesURL);
		Assert.Equal("http://localhost:8080/exit.html", manager.ExitPageURL);
		Assert.Equal(60, AdIDs.AdDelayTime);
		Assert.Equal("ca-app-pub-0000000000000000/1111111111", AdIDs.Admob_ID);
		Assert.Equal(45, PromiseAdsManager.requestAt);
		Assert.Equal(-60, PromiseAdsManager.adshowenAt);
		string said = Said();
		Assert.Contains("Chartboost started: bundled-cb-app / bundled-cb-secret", said);
		Assert.Contains("G+ button created", said);
		Host.Run(1.8f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.True(manager);

		Engine.Reset();
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try { Start(Config("lcDelay=\"1\"", "lcDelay=\"1.5\"")); }
		finally { CultureInfo.CurrentCulture = culture; }
		Assert.Equal(1.5f, IntegerReadXML.levelCompAddDelay);
	}

	[Fact]
	public void ConfigFallsBackToBackUpXmlUrlThenToTheBundledFile()
	{
		Host.BuildFirstScene();
		AdIDs.Backup_XML_Url = Config("adtoaddelay=\"30\"", "adtoaddelay=\"10\"");
		AdIDs.XML_Url = "file:///missing/AdConfig.xml";
		Host.Run(0.1f);
		Assert.Equal("SERVED2015", PromiseAdsManager.Instance.PromoCode);
		Assert.Equal(10, AdIDs.AdDelayTime);
		Assert.Equal(1, PromiseAdsManager.requestAt);
		Assert.Equal(-1, PromiseAdsManager.adshowenAt);

		Engine.Reset();
		Host.BuildFirstScene();
		AdIDs.XML_Url = AdIDs.Backup_XML_Url = "file:///missing/AdConfig.xml";
		Host.Run(0.1f);
		Assert.Equal("BUNDLED2015", PromiseAdsManager.Instance.PromoCode);
	}

	[Fact]
	public void ATapOnTheMenuAdOpensItsLinkAndATapOnCloseLoadsTheLevelHalfASecondLater()
	{
		Start(Config());
		var handler = Object.FindObjectOfType<MenuAdButtonHandler>();
		Renderer[] parts = handler.gameObject.GetComponentsInChildren<Renderer>();
		Assert.Equal(10 * Camera.main.aspect, parts[0].transform.localScale.x, 3);
		Assert.Equal(10, parts[0].transform.localScale.y, 3);
		Assert.NotNull(parts[0].material.mainTexture);
		Assert.Equal(5 * Camera.main.aspect - 1, parts[1].transform.position.x, 3);
		Input.Tap(Camera.main.WorldToScreenPoint(new Vector3(-2, -2, 0)));
		Host.Run(0.1f);
		Assert.Equal("market://details?id=com.samplestudios.moregames", Application.openedURL);
		Assert.Equal("GamePlay", Application.loadedLevelName);

		Engine.Reset();
		Start(Config());
		Input.Tap(Camera.main.WorldToScreenPoint(Object.FindObjectOfType<MenuAdButtonHandler>().CloseButton.transform.position));
		Host.Run(0.4f);
		Assert.Null(Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Null(Application.openedURL);
	}

	[Fact]
	public void AGamesOwnMenuAdReplacesTheSharedImageAndLink()
	{
		Start(Config("img2=\"http://localhost:8080/menuad.png\"", "img2=\"file:///missing.png\"",
			"adtoaddelay", "mpad=\"http://localhost:8080/menuad.png\" mpadlinkto=\"market://details?id=own\" adtoaddelay"));
		Input.Tap(Camera.main.WorldToScreenPoint(new Vector3(0, 0, 0)));
		Host.Run(0.1f);
		Assert.Equal("market://details?id=own", Application.openedURL);
	}

	[Fact]
	public void AFailedMenuAdImageLoadsTheNextLevelWithoutATap()
	{
		Start(Config("menuad.png", "missing.png"));
		Assert.Null(Object.FindObjectOfType<MenuAdButtonHandler>());
		Host.Run(2);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void ShowAdPicksTheNetworksByTheStateDigitsAndKeepsTheAdMobSchedule()
	{
		PromiseAdsManager manager = Start(Config());
		Said();
		manager.ShowAd(GameState.MENU);
		string said = Said();
		Assert.Contains("G+ button shown", said);
		Assert.Contains("Chartboost interstitial shown", said);
		Assert.DoesNotContain("AdMob interstitial shown", said);
		Assert.False(manager.IsMenuAdOn);
		Host.Run(5.1f);
		Assert.Contains("AdMob interstitial loaded: ca-app-pub-0000000000000000/2222222222", Said());

		manager.ShowAd(GameState.LEVEL_COMPLETE);
		Host.Run(0.9f);
		said = Said();
		Assert.DoesNotContain("Chartboost interstitial shown", said);
		Assert.DoesNotContain("AdMob interstitial shown", said);
		Host.Run(0.2f);
		Assert.Contains("AdMob interstitial shown", Said());
		Host.Run(14.8f);
		Assert.DoesNotContain("AdMob interstitial loaded", Said());
		Host.Run(0.3f);
		Assert.Contains("AdMob interstitial loaded", Said());

		manager.ShowAd(GameState.GAME_PLAY);
		Assert.Contains("G+ button hidden", Said());
	}

	// An AdMob interstitial requested at the first menu and shown at a level fail.
	static void ShowAdMob(PromiseAdsManager manager)
	{
		manager.ShowAd(GameState.MENU);
		Host.Run(5.1f);
		manager.ShowAd(GameState.LEVEL_FAIL);
		Host.Run(0.1f);
	}

	[Fact]
	public void WhileTheDelayBlocksAdMobTheRatePromptComesUntilRated()
	{
		PromiseAdsManager manager = Start(Config());
		ShowAdMob(manager);
		Assert.Contains("AdMob interstitial shown", Said());
		manager.ShowAd(GameState.LEVEL_COMPLETE);
		Assert.Contains(Plugin + "ShowRatePopup(PromiseAdsManager)", Said());
		manager.gameObject.SendMessage("RateCallBack", "no");
		manager.ShowAd(GameState.LEVEL_FAIL);
		Assert.Contains("ShowRatePopup", Said());
		manager.gameObject.SendMessage("RateCallBack", "rated");
		manager.ShowAd(GameState.LEVEL_FAIL);
		Assert.DoesNotContain("ShowRatePopup", Said());
	}

	[Fact]
	public void RemoveAdsStopsEveryAd()
	{
		PromiseAdsManager manager = Start(Config());
		manager.RemoveAds();
		ShowAdMob(manager);
		Assert.DoesNotContain("interstitial shown", Said());
	}

	[Fact]
	public void PromoCodeIsRefusedWhenWrongAcceptedOnceThenUsed()
	{
		PromiseAdsManager manager = Start(Config());
		manager.gameObject.SendMessage("PromoCallBack", "PROMO2015");
		Assert.Contains(Plugin + "ShowToast(PromoCode is incorrect..)", Said());
		manager.gameObject.SendMessage("PromoCallBack", "served2015");
		Assert.Contains(Plugin + "ShowToast(PromoCode accepted)", Said());
		manager.gameObject.SendMessage("PromoCallBack", "SERVED2015");
		Assert.Contains(Plugin + "ShowToast(PromoCode used already)", Said());
		Assert.Equal("false", PlayerPrefs.GetString("NoAds", "false"));
	}

	[Fact]
	public void MoreGamesOpensTheStorePageOrThePublisherSearch()
	{
		PromiseAdsManager manager = Start();
		manager.ShowMoreGamesNew();
		Assert.Equal("market://details?id=com.samplestudios.moregames", Application.openedURL);
		Application.openedURL = null;
		IntegerReadXML.MoreGamesPackageName = AdIDs.GamePackageName;
		manager.ShowMoreGamesNew();
		IntegerReadXML.MoreGamesPackageName = "a.b";
		manager.ShowMoreGamesNew();
		Assert.Null(Application.openedURL);
		manager.NeedMoreGames = false;
		manager.ShowMoreGamesNew();
		Assert.Equal("market://search?q=pub:Sample+Studios", Application.openedURL);
	}

	[Fact]
	public void SaveAdDetailsWritesWhatGetAdDetailsReadsBack()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(folder + "/Resources");
		File.Copy(Application.dataPath + "/Resources/EditorDetails.xml", folder + "/Resources/EditorDetails.xml");
		Application.dataPath = folder;
		AdIDs.GetAllIDs();
		AdIDs.NextLevel = "Level2";
		AdIDs.Xml_ID = 7;
		AdIDs.IsPortraitGame = true;
		IntegerReadXML.SaveAdDetails();
		AdIDs.NextLevel = null;
		AdIDs.Xml_ID = 0;
		AdIDs.IsPortraitGame = false;
		IntegerReadXML.GetAdDetails();
		Assert.Equal("Level2", AdIDs.NextLevel);
		Assert.Equal(7, AdIDs.Xml_ID);
		Assert.True(AdIDs.IsPortraitGame);
		Assert.Equal("com.samplestudios.roadgame", AdIDs.GamePackageName);
	}

	[Fact]
	public void IntegerTestLCLFRunsTheLevelCompleteAdPath()
	{
		PromiseAdsManager manager = Start(Config());
		manager.ShowAd(GameState.MENU);
		Host.Run(5.1f);
		Said();
		new GameObject("LevelEnd").AddComponent<IntegerTestLCLF>();
		Host.Run(1.1f);
		string said = Said();
		Assert.Contains("G+ button shown", said);
		Assert.Contains("AdMob interstitial shown", said);
	}
}
