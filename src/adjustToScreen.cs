/*
 * Once at Start, remaps the object's x position through UIResolutionSet and can also rescale its
 * local scale, either x only or both x and y.
 */
using UnityEngine;

public class adjustToScreen : MonoBehaviour {

	public  bool ShouldScale = false;
	public bool scalexy=false;

	void Awake () 
	{
					
					
	}
	

	void Start () 
	{
		transform.position = new Vector3(UIResolutionSet.newPosX(transform.position.x), transform.position.y, transform.position.z);

		// ShouldScale takes priority, so if both flags are set only x is scaled.
		if(ShouldScale){
			Vector3 theScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), transform.localScale.y, transform.localScale.z);
			transform.localScale = theScale;
		}
		
		else if(scalexy)
		{
		Vector3 theScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x), UIResolutionSet.newScaleValue(transform.localScale.y) , transform.localScale.z);
			transform.localScale = theScale;
		}
		
		
	}
	
	void Update()
	{
	}
}
