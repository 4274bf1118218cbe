// Stand-in for the two ad SDKs that the scripts call: Google Mobile Ads (GoogleMobileAds.Api) and Unity Ads
// (UnityEngine.Advertisements). An ad service is not rebuilt here: no AdMob ad is ever served, and loading,
// showing, hiding and destroying one do nothing. A Unity Ads video is ready only once the host (a test's own
// call) serves one with Advertisement.Serve; showing it counts it in Advertisement.shown.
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
		public void Destroy() { }
	}

	public class InterstitialAd
	{
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { }
		/// <summary>
		/// Always false in this stub; the real IsLoaded turns true once an ad has loaded.
		/// </summary>
		public bool IsLoaded() { return false; }
		public void Show() { }
		public void Destroy() { }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return false; } }
		static bool served;
		public static int shown { get; private set; }

		public static bool isInitialized { get { return served; } }
		public static void Initialize(string gameId) { }
		public static bool IsReady() { return served; }
		public static void Show() { if (served) shown++; }

		// The host's part: the ad network has a video ready to show, or has none.
		public static void Serve(bool ready) { served = ready; }
	}
}
