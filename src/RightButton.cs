/*
 * Holds two textures and exposes the most recently started instance through a static field.
 */
using UnityEngine;

public class RightButton : MonoBehaviour {

	public static RightButton rightScript;
	
		
		public Texture2D up3;
		public Texture2D down3;
		
		void Start () 
		{	
			rightScript = this;
		}
		
		void Update () 
		{
	 		
		}
}
