/*
 * On click, reads the saved muteon preference and mutes the AudioListener unless it is "true",
 * otherwise unmutes it; either way mute_sprite.mee then flips the sprite and the preference.
 */
using UnityEngine;

public class mute : MonoBehaviour {
	
	
	public static bool mute1;
	
	public Texture2D muteTex;
	public Texture2D unMuteTex;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	void OnMouseDown()
	{
		print("OnMouseDown");
		if(PlayerPrefs.GetString("muteon")!="true")
		{
			mute1=true;
			AudioListener.volume=0;
			mute_sprite.mee.ChangeTheDamnSprite();
		}
		else
		{
			mute1=false;
			AudioListener.volume=1;
			mute_sprite.mee.ChangeTheDamnSprite();
		}
	}
	
		
}
