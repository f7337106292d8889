using UnityEngine;

/// <summary>
/// The game's interstitial ad, on StartApp. Created on the loading screen and kept across level
/// loads; each ShowInterstitial shows the loaded ad and loads the next.
/// </summary>
public class InterstitialAdShow : MonoBehaviour
{
	public static InterstitialAdShow Instance;

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}

	public void ShowInterstitial()
	{
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
	}
}
