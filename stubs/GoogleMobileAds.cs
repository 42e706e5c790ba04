// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad service, only the members that Ads calls.
// Its interstitials are blank; every load succeeds, and Log keeps what was done.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {}

	public class InterstitialAd {
		public static readonly List<string> Log = new List<string>();
		static InterstitialAd shown;
		bool loaded;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;

		/// <summary>
		/// The ad unit id is ignored; the SDK requests ads for it.
		/// </summary>
		public InterstitialAd(string adUnitId) {}

		public void LoadAd(AdRequest request) {
			loaded = true;
			Log.Add("load");
		}

		public bool IsLoaded() {
			return loaded;
		}

		// The loaded ad is on screen until the player closes it.
		public void Show() {
			loaded = false;
			shown = this;
			Log.Add("show");
		}

		// The player closes the ad on screen.
		public static void CloseShown() {
			var ad = shown;
			shown = null;
			Log.Add("close");
			ad.OnAdClosed?.Invoke(ad, EventArgs.Empty);
		}
	}
}
