using UnityEngine;

public class arrowRot : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Five degrees per frame, so spin speed follows frame rate.
		transform.Rotate(0 , 5 , 0);
		
	}
}
