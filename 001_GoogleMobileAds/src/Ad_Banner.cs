using UnityEngine;

public class Ad_Banner : MonoBehaviour {

    public string BannerId;

	// Use this for initialization
	void Start () {
        RequestBanner();
	}

    private void RequestBanner()
    {
        string outputAdUnitId = BannerId;

        // Each Start creates and requests a new banner anchored at the bottom of the screen.
        GoogleMobileAds.Api.BannerView banner = new GoogleMobileAds.Api.BannerView(outputAdUnitId, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);

       GoogleMobileAds.Api.AdRequest request =
       new GoogleMobileAds.Api.AdRequest.Builder().Build();
        
        banner.LoadAd(request);

        // Show is called right after LoadAd, without waiting for the load to finish.
        banner.Show();
    }
}
