// Stand-in for the Chartboost ad SDK: it prints what it would show, and a rewarded video always
// runs to its end.
using System;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string location;

		CBLocation(string location)
		{
			this.location = location;
		}

		public override string ToString()
		{
			return location;
		}
	}

	public static class Chartboost
	{
		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static bool hasMoreApps(CBLocation location)
		{
			return true;
		}

		public static void showMoreApps(CBLocation location)
		{
			Console.WriteLine("Chartboost: more apps at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: interstitial at " + location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			Console.WriteLine("Chartboost: rewarded video at " + location);
			if (didCompleteRewardedVideo != null)
			{
				didCompleteRewardedVideo(location, 1);
			}
		}

		public static void showBanner(CBLocation location)
		{
			Console.WriteLine("Chartboost: banner shown at " + location);
		}

		public static void hideBanner()
		{
			Console.WriteLine("Chartboost: banner hidden");
		}

		/// <summary>
		/// The listeners go with the process that added them.
		/// </summary>
		internal static void Forget()
		{
			didCompleteRewardedVideo = null;
		}
	}
}
