using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine and prefs, with the log captured; the scenes are the example's.
public abstract class GameTest : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
	}

	public void Dispose() { Console.SetOut(console); }

	// What was logged since the last call.
	protected string Said()
	{
		string said = log.ToString();
		log.GetStringBuilder().Clear();
		return said;
	}

	protected static string Served(string file) { return AppContext.BaseDirectory + "adserver/" + file; }

	// A file:// copy of the served ad config with its images read from the served folder, and each pair of
	// (old, new) texts replaced.
	protected static string Config(params string[] changes)
	{
		string text = File.ReadAllText(Served("AdConfig.xml"));
		for (int i = 0; i < changes.Length; i += 2) text = text.Replace(changes[i], changes[i + 1]);
		string file = Path.GetTempFileName();
		File.WriteAllText(file, text.Replace("http://localhost:8080/", "file://" + Served("")));
		return "file://" + file;
	}

	// The first scene, its config fetched from the URL, or offline from the bundled file; run until it has loaded.
	protected static PromiseAdsManager Start(string configUrl = null)
	{
		PromiseAdsManager manager = Host.BuildFirstScene();
		if (configUrl == null) Application.internetReachability = NetworkReachability.NotReachable;
		AdIDs.XML_Url = configUrl;
		Host.Run(0.1f);
		return manager;
	}

	// The game scene, loaded by the manager offline.
	protected static void GameScene()
	{
		Start();
		Host.Run(2);
	}
}
