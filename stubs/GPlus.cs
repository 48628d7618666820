// Stand-in for the Google+ sign-in button plugin (a sign-in service, not rebuilt): prints what the button does.
using UnityEngine;

public class GPlus
{
	public static readonly GPlus Instance = new GPlus();

	public void Create() { Debug.Log("G+ button created"); }
	public void Show() { Debug.Log("G+ button shown"); }
	public void Hide() { Debug.Log("G+ button hidden"); }
}
