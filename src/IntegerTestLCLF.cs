/*
 * Runs the level-complete ad flow as soon as this object starts.
 */
using UnityEngine;

public class IntegerTestLCLF : MonoBehaviour
{
	void Start()
	{
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}
}
