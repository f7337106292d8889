/*
 * First frame shows an interstitial ad, then loads build scene 1.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour 
{
	public static bool testAD = true;
	void Update () 
	{
		if (testAD)
		{
			InterstitialAdShow.Instance.ShowInterstitial();
			// Static, so it stays cleared after the scene change.
			testAD = false;
			LoadLevel();
		}
	}
	void LoadLevel()
	{
		Application.LoadLevel(1);
	}

	void LoadInterstitial()
	{
	}
}
