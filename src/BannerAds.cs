/*
 * Creates a banner ad at the bottom of the screen when the object starts, then asks the Google
 * Mobile Ads SDK to fill it.
 */
using UnityEngine;
public class BannerAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		print ("work");
		
		GoogleMobileAds.Api.BannerView bannerView = new GoogleMobileAds.Api.BannerView("YOUR_AD_UNIT_ID", GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		bannerView.LoadAd(request);		
	}
}
