/*
 * Shows the mute state as one of two sprites and keeps it in the muteon preference; Start restores
 * volume and sprite from that preference, and ChangeTheDamnSprite flips the sprite and the
 * preference together.
 */
using UnityEngine;

public class mute_sprite : MonoBehaviour {
		
	public Sprite sprite1;
	public Sprite sprite2;
	
	public SpriteRenderer spriteRenderer;
	
	public static mute_sprite mee;
	
	// Use this for initialization
	void Start () {
		
		mee = this;
		
		spriteRenderer = GetComponent<SpriteRenderer>();
		
		if(spriteRenderer.sprite==null)
		{
		spriteRenderer.sprite=sprite1;
		}
		
		if(PlayerPrefs.GetString("muteon")=="true")
		{
			print("in muteeeeeeeeee");
			AudioListener.volume=0;
			spriteRenderer.sprite= sprite2;
		}
		else
		{
			AudioListener.volume=1;
			print("sounddddddddddd");
			spriteRenderer.sprite=sprite1;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			
		}
		
	}
	
		public void ChangeTheDamnSprite()
	{
		
		 // Decides by the sprite on show: sprite1 means sound was on, so it saves "true" and shows
		 // sprite2.
		 if(spriteRenderer.sprite==sprite1)
		{
			PlayerPrefs.SetString("muteon","true");
			
			 spriteRenderer.sprite=sprite2;
			
		}
		
		else
		{
			PlayerPrefs.SetString("muteon","false");
			
			spriteRenderer.sprite=sprite1;

		}
	
	}
	
	
}
