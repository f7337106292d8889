// Stand-ins for the two ad services the game shows: Unity Ads (UnityEngine.Advertisements) and the
// StartApp SDK. No ad is fetched; each prints a line where the real service would show or load one.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
			Console.WriteLine("Unity Ads initialised");
		}

		public static bool isReady()
		{
			return initialized;
		}

		public static void Show()
		{
			Console.WriteLine("Unity Ads ad shown");
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void init()
		{
			Console.WriteLine("StartApp initialised");
		}

		public static void loadAd()
		{
			loaded = true;
			Console.WriteLine("StartApp ad loaded");
		}

		// Shows the loaded ad, if there is one; each loaded ad shows once.
		public static void showAd()
		{
			if (loaded)
				Console.WriteLine("StartApp ad shown");
			loaded = false;
		}
	}
}
