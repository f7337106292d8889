using UnityEngine;

public class LoadingHandler : MonoBehaviour 
{
	public static bool testAD = true;
	void Update () 
	{
		// Runs every frame, so the ad is requested each frame.
		if (testAD)
		{
			InterstitialAdShow.Instance.ShowInterstitial();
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
