/*
 * Drives the example's game scene through the host: each test builds it offline, taps or messages
 * objects found by name, advances simulated time with Host.Run or single frames, then checks
 * transforms, materials, audio and prefs. Engine.Reset mid-test starts a fresh scene but leaves
 * PlayerPrefs, so saved values carry over into the second half.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SceneTests : GameTest
{
	/// <summary>
	/// GameObject.Find returns null for an unknown name, so a missing object fails here with a
	/// NullReferenceException.
	/// </summary>
	static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// Taps the screen point under the object's world position, so the object must be in view of
	/// Camera.main.
	/// </summary>
	static void TapOn(string name) { Input.Tap(Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position)); }

	[Fact]
	public void ImageEffectsSetTheirMaterialOnTheMainCamera()
	{
		GameScene();
		TapOn("Arrow");
		Host.Run(0.1f);
		// The material property is non-public, so it is read by reflection.
		PropertyInfo material = typeof(ImageEffectBase).GetProperty("material", BindingFlags.Instance | BindingFlags.NonPublic);
		var ramp = Find<ColorCorrectionEffect>("Main Camera");
		Assert.Same(ramp.textureRamp, ((Material)material.GetValue(ramp)).GetTexture("_RampTex"));
		Assert.Equal(0.04f, ((Material)material.GetValue(Find<EdgeDetectEffect>("Main Camera"))).GetFloat("_Treshold"), 5);
	}

	[Fact]
	public void TheIntroFliesToCam2ThenCam3ThenShowsTheMainCameraOrSkipsOnATap()
	{
		GameScene();
		Transform intro = GameObject.Find("IntroCamera").transform;
		GameObject mainCam = intro.GetComponent<newCam>().mainCam, lights = intro.GetComponent<newCam>().trafficLights;
		Assert.False(mainCam.activeSelf);
		Assert.Null(GameObject.Find("TrafficLights"));
		// Each wait is 2.9 seconds: first the camera sits high and back, then low and forward, and
		// the main camera only appears 0.3 seconds later.
		Host.Run(2.9f);
		Assert.True(intro.position.y > 1.8f && intro.position.z < -7.8f);
		Host.Run(2.9f);
		Assert.True(intro.position.y < 1.2f && intro.position.z > -6.3f);
		Assert.False(mainCam.activeSelf);
		Host.Run(0.3f);
		Assert.True(mainCam.activeSelf && lights.activeSelf);
		Assert.False(intro.gameObject.activeSelf);

		// A fresh scene where a tap skips the whole flight.
		Engine.Reset();
		GameScene();
		TapOn("Arrow");
		Host.Run(0.1f);
		Assert.False(GameObject.Find("IntroCamera"));
		Assert.True(GameObject.Find("Main Camera") && GameObject.Find("TrafficLights"));
	}

	/// <summary>
	/// On means volume 1 with sprite1; off means volume 0 with sprite2.
	/// </summary>
	static void AssertSound(mute_sprite icon, bool on)
	{
		Assert.Equal(on ? 1 : 0, AudioListener.volume);
		Assert.Same(on ? icon.sprite1 : icon.sprite2, icon.spriteRenderer.sprite);
	}

	[Fact]
	public void AClickOnMuteTogglesSoundIconAndTheSavedValue()
	{
		GameScene();
		var icon = Find<mute_sprite>("MuteButton");
		AssertSound(icon, true);
		TapOn("MuteButton");
		Host.Run(0.1f);
		AssertSound(icon, false);
		Assert.Equal("true", PlayerPrefs.GetString("muteon"));

		// The "muteon" pref survives the reset, so the new scene starts muted.
		Engine.Reset();
		GameScene();
		icon = Find<mute_sprite>("MuteButton");
		AssertSound(icon, false);
		TapOn("MuteButton");
		Host.Run(0.1f);
		AssertSound(icon, true);
		Assert.Equal("false", PlayerPrefs.GetString("muteon"));
	}

	[Fact]
	public void ARoadBarrelHitSpawnsOneSplashAndBothGoASecondLater()
	{
		GameScene();
		GameObject puddle = GameObject.Find("Puddle"), barrel = GameObject.Find("RoadBarrel");
		// An arrow hit spawns nothing; only the barrel does.
		puddle.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Arrow")));
		Assert.Null(GameObject.Find("WaterEffect(Clone)"));
		puddle.SendMessage("OnCollisionEnter", new Collision(barrel));
		puddle.SendMessage("OnCollisionEnter", new Collision(barrel));
		Assert.Equal(barrel.transform.position, GameObject.Find("WaterEffect(Clone)").transform.position);
		// Both still exist at 0.9 seconds and are gone by 1.1.
		Host.Run(0.9f);
		Assert.True(puddle && GameObject.Find("WaterEffect(Clone)"));
		Host.Run(0.2f);
		Assert.False(puddle);
		Assert.Null(GameObject.Find("WaterEffect(Clone)"));
	}

	[Fact]
	public void AdjustToScreenFollowsTheAspect()
	{
		// (1280/720) / (800/480) ≈ 1.0667, so the button's x of 4 becomes about 4.267.
		float ratio = (1280f / 720) / (800f / 480);
		GameScene();
		Transform right = GameObject.Find("RightButton").transform;
		Assert.Equal(4 * ratio, right.position.x, 4);
		Assert.Equal(-3, right.position.y);
		Assert.Equal(ratio, right.localScale.x, 4);
		Assert.Equal(1, right.localScale.y);

		// With scalexy both axes scale: (2, 3) becomes about (2.133, 3.2).
		var both = new GameObject("Both");
		both.transform.localScale = new Vector3(2, 3, 1);
		both.AddComponent<adjustToScreen>().scalexy = true;
		Host.Run(0.1f);
		Assert.Equal(2 * ratio, both.transform.localScale.x, 4);
		Assert.Equal(3 * ratio, both.transform.localScale.y, 4);
	}

	[Fact]
	public void TheArrowTurnsFiveDegreesAboutYEachFrame()
	{
		GameScene();
		Transform arrow = GameObject.Find("Arrow").transform;
		// For a turn about Y alone, the angle is 2·atan2(y, w).
		double before = 2 * Math.Atan2(arrow.localRotation.y, arrow.localRotation.w);
		for (int frame = 0; frame < 3; frame++) Engine.RunFrame(Host.FrameTime);
		double turned = (2 * Math.Atan2(arrow.localRotation.y, arrow.localRotation.w) - before) * 180 / Math.PI;
		// Three frames at five degrees give 15; adding 360 keeps a wrapped angle positive.
		Assert.Equal(15, (turned + 360) % 360, 3);
	}

	[Fact]
	public void RightButtonAndSoundsAreSetOnStart()
	{
		GameScene();
		Assert.Same(Find<RightButton>("RightButton"), RightButton.rightScript);
		Assert.Same(Find<Sounds_New>("Sounds"), Sounds_New.sounds_PlayArea);
	}
}
