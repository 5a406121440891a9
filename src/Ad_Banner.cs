using UnityEngine;

public class Ad_Banner : MonoBehaviour {

    public string BannerId;

    private GoogleMobileAds.Api.BannerView banner;

	// Use this for initialization
	void Start () {
        RequestBanner();
	}

    private void RequestBanner()
    {
        // Each Start creates and requests a new banner anchored at the bottom of the screen.
        banner = new GoogleMobileAds.Api.BannerView(BannerId, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Bottom);

       GoogleMobileAds.Api.AdRequest request =
       new GoogleMobileAds.Api.AdRequest.Builder().Build();
        
        banner.LoadAd(request);

        // Show is called right after LoadAd, without waiting for the load to finish.
        banner.Show();
    }

    // The native banner outlives the scene unless it is destroyed with this object.
    void OnDestroy()
    {
        banner.Destroy();
    }
}
