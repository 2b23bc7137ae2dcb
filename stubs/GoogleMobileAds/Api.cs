// Stand-in for the Google Mobile Ads plug-in: no ad network is called. An ad loads at once, and as there is
// nothing to show here, showing one raises its opening and closed events at once. What a phone would show is
// printed as a line that starts with "ad:".
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdSize
	{
		public AdSize (int width, int height) { }
	}

	public enum AdPosition { Top, Bottom }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd (string adUnitId) { }

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public bool IsLoaded () => loaded;

		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine ("ad: interstitial shown and closed");
			OnAdOpening?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}

		public void Destroy () => loaded = false;
	}

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position) { this.position = position; }

		public void Show () => Console.WriteLine ("ad: banner shown at the " + position.ToString ().ToLower ());
		public void Hide () => Console.WriteLine ("ad: banner hidden");
		public void LoadAd (AdRequest request) { }
		public void Destroy () => Console.WriteLine ("ad: banner destroyed");
	}
}
