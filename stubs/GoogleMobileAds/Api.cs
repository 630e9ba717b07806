// Stand-in for the Google Mobile Ads plugin: no ad network here, so every load fails with a message that says so and nothing is shown.
using System;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Bottom }

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message { get; set; }
	}

	public class InterstitialAd {
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string adUnitId) {
		}

		public void LoadAd(AdRequest request) {
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad network here" });
		}

		public bool IsLoaded() {
			return false;
		}

		public void Show() {
		}
	}

	public class BannerView : InterstitialAd {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) {
		}
	}
}
