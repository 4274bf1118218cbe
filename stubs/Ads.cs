// Stand-in for the two ad SDKs that the scripts call: Google Mobile Ads (GoogleMobileAds.Api) and Unity Ads
// (UnityEngine.Advertisements). An ad service is not rebuilt here: no ad is ever served, so nothing is
// supported, loaded or ready, and loading, showing and hiding an ad do nothing.
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) { }
		public void Show() { }
		public void Hide() { }
	}

	public class InterstitialAd
	{
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { }
		public bool IsLoaded() { return false; }
		public void Show() { }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return false; } }
		public static bool isInitialized { get { return false; } }
		public static void Initialize(string gameId) { }
		public static bool IsReady() { return false; }
		public static void Show() { }
	}
}
