/// <summary>
/// What every interstitial ad network answers: start, load, whether an ad is ready, show.
/// </summary>
public interface INetwork
{
    void ini();
    void LoadAds();
    bool IsAviableIntersitial();
    void ShowAds();
}
