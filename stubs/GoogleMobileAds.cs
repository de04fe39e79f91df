// Stand-in for the Google Mobile Ads SDK, an ad service that can't be had here: it takes a banner
// request, prints it and serves no ad.
namespace GoogleMobileAds.Api {
	public class AdSize {
		public int width, height;
		public static AdSize Banner = new AdSize { width = 320, height = 50 };
	}

	public enum AdPosition { Bottom }

	public class AdRequest {
		public class Builder {
			public AdRequest Build () => new AdRequest();
		}
	}

	public class BannerView {
		string adUnitId;
		AdSize size;
		AdPosition position;
		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}
		public void LoadAd (AdRequest request) {
			UnityEngine.Host.Show("banner ad requested: unit " + adUnitId + ", " + size.width + "x" + size.height + " at the " + position + "; no ad served");
		}
	}
}
