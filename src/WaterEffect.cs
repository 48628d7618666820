using UnityEngine;

public class WaterEffect : MonoBehaviour {
	
	
	GameObject water;
	public GameObject water2;
	
	bool isHit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Destroy(GameObject.Find("WaterEffect(Clone)"),1f);
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		// isHit lets only the first barrel hit spawn a splash.
		if(col.gameObject.name=="RoadBarrel" && !isHit)
		{
		water=Instantiate(water2,col.gameObject.transform.position,Quaternion.identity) as GameObject;
		// The object removes itself one second after that hit.
		Destroy(this.gameObject,1f);
		isHit=true;
		}
	}
}
