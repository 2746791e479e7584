// Stand-in for the ad service, which is not rebuilt here: each request is logged and nothing loads.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void loadInterstitial()
	{
		Debug.Log("Ads: interstitial requested");
	}

	public void loadRewardVideo()
	{
		Debug.Log("Ads: reward video requested");
	}

	public void loadExitAds()
	{
		Debug.Log("Ads: exit ads requested");
	}
}
