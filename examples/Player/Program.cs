// The host's part, played in place of Unity. Unity builds scenes and prefabs from editor assets, which are not
// written as files here, so this program builds each scene's objects and prefabs in code, then runs frames.
using UnityEngine;

public static class Host
{
	public const float FrameTime = 1f / 60;

	// The first scene: a main camera, the ad manager and the MenuAd prefab that IntegerReadXML loads.
	public static PromiseAdsManager BuildFirstScene()
	{
		MakeCamera("Main Camera");
		var ad = new GameObject("MenuAd");
		var handler = ad.AddComponent<MenuAdButtonHandler>();
		handler.MenuAd = Part("AdImage", ad, new Vector3(0, 0, 0));
		handler.CloseButton = Part("CloseButton", ad, new Vector3(0, 4, -1));
		Resources.Register("Prefabs/MenuAd", ad);
		return new GameObject("PromiseAdsManager").AddComponent<PromiseAdsManager>();
	}

	// The scene named by AdIDs.NextLevel.
	public static void BuildGameScene()
	{
		var fly = MakeCamera("IntroCamera").AddComponent<newCam>();
		fly.cam2 = Mark("cam2", new Vector3(0, 2, -8), 20);
		fly.cam3 = Mark("cam3", new Vector3(0, 1, -6), 40);
		fly.mainCam = MakeCamera("Main Camera");
		fly.mainCam.AddComponent<ColorCorrectionEffect>().textureRamp = new Texture2D();
		fly.mainCam.AddComponent<EdgeDetectEffect>();
		fly.trafficLights = new GameObject("TrafficLights");

		var button = new GameObject("MuteButton");
		button.transform.position = new Vector3(-4, 3, 0);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<Collider>();
		button.AddComponent<mute>();
		var icon = button.AddComponent<mute_sprite>();
		icon.sprite1 = new Sprite();
		icon.sprite2 = new Sprite();

		new GameObject("Arrow").AddComponent<arrowRot>();
		var right = new GameObject("RightButton");
		right.transform.position = new Vector3(4, -3, 0);
		right.AddComponent<adjustToScreen>().ShouldScale = true;
		right.AddComponent<RightButton>();
		new GameObject("Sounds").AddComponent<Sounds_New>();

		Resources.Register("Prefabs/WaterEffect", new GameObject("WaterEffect"));
		new GameObject("Puddle").AddComponent<WaterEffect>().water2 = (GameObject)Resources.Load("Prefabs/WaterEffect");
		new GameObject("RoadBarrel").transform.position = new Vector3(2, 0, 5);
	}

	// Runs frames at 60 a second, building the game scene when the scripts load it.
	public static void Run(float seconds)
	{
		for (int frame = 0; frame < seconds / FrameTime; frame++)
		{
			string level = Application.loadedLevelName;
			Engine.RunFrame(FrameTime);
			if (Application.loadedLevelName != level && Application.loadedLevelName == AdIDs.NextLevel) BuildGameScene();
		}
	}

	static GameObject MakeCamera(string name)
	{
		var cam = new GameObject(name);
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		return cam;
	}

	static GameObject Mark(string name, Vector3 position, float yaw)
	{
		var mark = new GameObject(name);
		mark.transform.position = position;
		mark.transform.localRotation = Quaternion.Euler(0, yaw, 0);
		return mark;
	}

	static GameObject Part(string name, GameObject parent, Vector3 position)
	{
		var part = new GameObject(name);
		part.transform.parent = parent.transform;
		part.transform.position = position;
		part.AddComponent<Renderer>();
		part.AddComponent<Collider>();
		return part;
	}

	// Optional argument: the simulated time to run, in seconds (10 by default).
	public static int Main(string[] args)
	{
		BuildFirstScene();
		Run(args.Length > 0 ? float.Parse(args[0]) : 10);
		return 0;
	}
}
