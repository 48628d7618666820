using UnityEngine;

public class Sounds_New : MonoBehaviour {
	
	public static Sounds_New sounds_PlayArea;
	public GameObject play_New;
	public GameObject levelfail_New;
	
	public GameObject traffic_Sound;
		
	// Use this for initialization
	void Start () {
		
		// Assigned in Start; holds only the most recently started instance.
		sounds_PlayArea=this;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
