/// <summary>
/// Ad settings: the interstitial networks in the order LoadsAds tries them, and the privacy page.
/// </summary>
public class AdsConfig
{
    // The address of the game's privacy page, set for each build.
    public static string privacyLink = "https://example.com/privacy";

    public static NetworkType[] NetWorks()
    {
        return new NetworkType[] { NetworkType.StartApp, NetworkType.ChartBoost, NetworkType.FacebookAds, NetworkType.UnityAds, NetworkType.Airpush };
    }
}
