// Stand-in for the Google Mobile Ads plug-in's types that the game's ad interfaces name. Nothing in
// the game calls them, so they are empty.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
