using UnityEngine;

/// <summary>
/// The more-games and exit pages, the G+ button and the Android plugin's rate prompt and toasts. The plugin
/// answers through GameObjName, e.g. RateCallBack.
/// </summary>
public class IntegerMoreGames : MonoBehaviour {
	
	[HideInInspector]
	public string MoreGamesURL;
	[HideInInspector]
	public string ExitPageURL;
	[HideInInspector]
	public string GameObjName;
	[HideInInspector]
	public bool IsMoreGamesShowing;
	[HideInInspector]
	public bool IsExitShowing;
	
	public void ShowGplus()
	{
		GPlus.Instance.Show();
	}
	
	public void HideGplus()
	{
		GPlus.Instance.Hide();
	}
	
	public void ShowRatePopup()
	{
		CallPlugin("ShowRatePopup", GameObjName);
	}
	
	public void ShowToast(string message)
	{
		CallPlugin("ShowToast", message);
	}
	
	void CallPlugin(string method, string value)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
			{
				jc.CallStatic(method, value);
			}
		}
	}
}
