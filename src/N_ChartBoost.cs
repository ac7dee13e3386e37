using ChartboostSDK;

/// <summary>
/// Chartboost: a cached interstitial is reported through its didCacheInterstitial event, which sets
/// hasAd (LoadsAds listens).
/// </summary>
public class N_ChartBoost : INetwork
{
    static N_ChartBoost local;
    public bool hasAd;

    public static N_ChartBoost Instance()
    {
        return local ??= new N_ChartBoost();
    }
    public void ini()
    {
        Chartboost.Create();
    }
    public void LoadAds()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
    }
    public bool IsAviableIntersitial()
    {
        return hasAd;
    }
    public void ShowAds()
    {
        if (hasAd)
        {
            hasAd = false;
            Chartboost.showInterstitial(CBLocation.Default);
        }
    }
}
