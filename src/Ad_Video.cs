/*
 * Requests one interstitial ad when the object starts. Update checks on every frame whether the ad
 * has loaded and calls Show whenever it has. The ad is destroyed together with the object.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Ad_Video : MonoBehaviour {

    public string INTERSTITIAL_AD;

    private InterstitialAd interstitial;


    private void RequestInterstitial()
    {
        interstitial = new InterstitialAd(INTERSTITIAL_AD);


       AdRequest request =
       new AdRequest.Builder().Build();
        

        interstitial.LoadAd(request);
    }    

	// Use this for initialization
	void Start () {
        RequestInterstitial();
	
	}
	


    void Update()
    {
        if (interstitial.IsLoaded() == true)
        {
            interstitial.Show();
        }
    }

    void OnDestroy()
    {
        interstitial.Destroy();
    }
}
