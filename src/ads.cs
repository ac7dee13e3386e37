/// <summary>
/// Loads and shows interstitials through Monotization, which routes them to the ad component on
/// "FPSCamera".
/// </summary>
public class ads
{
    public static void LoadAd()
    {
        Monotization.LoadAds();
    }
    public static void ShowAd()
    {
        Monotization.ShowAds();
    }
}
