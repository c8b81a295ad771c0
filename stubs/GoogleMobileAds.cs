// Stand-in for the Google mobile ads SDK: it reaches no ad network and loads no ad.
namespace GoogleMobileAds.Api;

public static class MobileAds
{
	public static string appId;
	public static void Initialize(string appId) => MobileAds.appId = appId;
}

public class AdRequest
{
	public class Builder
	{
		public AdRequest Build() => new AdRequest();
	}
}

public enum AdSize { Banner }

public enum AdPosition { Bottom }

public class BannerView
{
	string banner;
	public event EventHandler OnAdLoaded;
	public BannerView(string adUnitId, AdSize size, AdPosition position) => banner = $"{size} ad {adUnitId} at the {position}";
	public void LoadAd(AdRequest request) { }
	public void Destroy() => Console.WriteLine($"Destroying {banner}");
	public void Show() => Console.WriteLine($"Showing {banner} (stand-in: no ad network)");
}
