// Stand-in for the Google Mobile Ads plug-in, which cannot be had here: only the members that the
// scripts in src/ call. It reaches no network: loading an ad marks it loaded and prints a line.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize { Banner }

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class BannerView
	{
		string adUnitId;

		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			Console.WriteLine ("Banner ad loaded: " + adUnitId);
		}

		public void Destroy ()
		{
			Console.WriteLine ("Banner ad destroyed: " + adUnitId);
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			Console.WriteLine ("Interstitial ad loaded: " + adUnitId);
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			Console.WriteLine ("Interstitial ad shown: " + adUnitId);
		}
	}

	// A field's type only.
	public class NativeExpressAdView
	{
	}
}
