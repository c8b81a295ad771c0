using UnityEngine;
using GoogleMobileAds.Api;

public class adloader : MonoBehaviour {
    public static adloader instance;
    public static BannerView bannerView;
    public string appID = "ca-app-pub-0000000000000000~0000000000";
    public string bannerID = "ca-app-pub-0000000000000000/0000000000";
    
    void Start()
    {
        
		// Initialize runs before the first banner request so the ads SDK is set up when
		// showBannerAd builds one.
		MobileAds.Initialize(appID);
		showBannerAd();
    }

    public void showBannerAd()
	{
		// Each call, on any load of the scene, replaces the last banner with a new standard-size one at the bottom.
		bannerView?.Destroy();
		bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Bottom);

		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);

		bannerView.OnAdLoaded += HandleOnAdLoaded;
		Debug.Log("bannerID");
		bannerView.Show();
	}

	// When the ad is loaded, show it
	void HandleOnAdLoaded(object sender, System.EventArgs e)
	{
		Debug.Log("AD loaded");

		bannerView.Show();
	}
    // Update is called once per frame
    void Update () {
		
	}
}
