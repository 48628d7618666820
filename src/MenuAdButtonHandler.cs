/*
 * Turns taps on the menu ad prefab into actions: a hit on the ad image opens the store link
 * through PromiseAdsManager, and a hit on the close button hides this object and schedules the
 * next scene.
 */
using UnityEngine;

public class MenuAdButtonHandler : MonoBehaviour
{

	public Camera MainCamera;
	
	public GameObject MenuAd;
	public GameObject CloseButton;

	
	 Ray ray;
      RaycastHit hit;
   
       Vector3 touchPosition;
	
	void Start(){
		
		if(!MainCamera){			
			MainCamera=Camera.main;
		}
	}
	
	void Update()
	{
		// No input is taken while the more-games or exit screen is showing.
		if(PromiseAdsManager.Instance.IsMoreGamesShowing || PromiseAdsManager.Instance.IsExitShowing){
			return;
		}
		
		if (Input.touchCount > 0)
		{
		 touchPosition = Input.GetTouch(0).position;
        ray = MainCamera.ScreenPointToRay(touchPosition);
               // A tap counts only on the frame GetMouseButtonDown(0) is true, so a held finger
               // acts once.
               if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0))
            {               
					GameObject hitOne=hit.collider.gameObject;
		
        				if(hitOne == MenuAd)
						{							
							PromiseAdsManager.Instance.LoadMarketURL();
						}
						else if(hitOne==CloseButton)
						{							
							this.gameObject.SetActive(false);
							PromiseAdsManager.Instance.CloseMenuAd();							
						}
			}
		}
	}
}
