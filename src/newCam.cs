/*
 * Plays an intro camera fly-over: Start hides the main camera and traffic lights, Update eases
 * this object toward cam2 and then cam3, and mainCamera restores them and disables this object. A
 * left click jumps straight to that end.
 */
using UnityEngine;



public class newCam : MonoBehaviour {
	
		
	
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	
	public GameObject mainCam;
	
	
	
	public GameObject trafficLights;
	public GUITexture redLite1;
	public GUITexture redLite2;
	public GUITexture redLite3;
	
	public GUITexture emptyLite;
	public GUITexture greenLite;
	
	/// <summary>
	/// Static, so Start sets them back for each fly-over.
	/// </summary>
	public static bool cam2t=true;
	public static  bool cam3t=false;
	
	// Use this for initialization
	void Start () {
		
		cam2t=true;
		cam3t=false;
		if(PromiseAdsManager.Instance)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
		}
		
		mainCam.SetActive(false);
		
		
		
		trafficLights.SetActive(false);
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		#region UpdateMethod
		if(Input.GetMouseButtonDown(0))
		{
		Invoke("mainCamera",0);	
		}
		else
		{
		if(cam2t)
		{
			// Using smoothDeltaTime as the Lerp factor moves a fraction of the remaining distance
			// each frame, so the motion slows near the target.
			transform.position=Vector3.Lerp(transform.position,cam2.transform.position,Time.smoothDeltaTime);
			transform.localRotation=Quaternion.Lerp(transform.localRotation,cam2.transform.localRotation,Time.smoothDeltaTime);
		
			// This runs every frame while cam2t holds, so several Cam3True calls are queued; the
			// first, 3 seconds after the stage began, switches stages.
			Invoke("Cam3True",3);
		}
		
		if(cam3t)
		{
			
			transform.position=Vector3.Lerp(transform.position,cam3.transform.position,Time.smoothDeltaTime);
			transform.localRotation=Quaternion.Lerp(transform.localRotation,cam3.transform.localRotation,Time.smoothDeltaTime);
		
			Invoke("mainCamera",3);
		}
		
		}
		#endregion UpdateMethod
		
	}
	
	void Cam3True()
	{
		cam3t=true;
		cam2t=false;
	}
	
	void mainCamera()
	{
		mainCam.SetActive(true);
			
		trafficLights.SetActive(true);
		
		
		
		this.gameObject.SetActive(false);
	}
	
	void LightsOn()
	{
		trafficLights.SetActive(true);
	}
}
