/// <summary>
/// A network whose SDK is started, loads one interstitial at a time, and shows it.
/// </summary>
public class N_Network : INetwork
{
    protected readonly AdSdk sdk;

    protected N_Network(string network)
    {
        sdk = new AdSdk(network);
    }
    public void ini()
    {
        sdk.Initialize();
    }
    public void LoadAds()
    {
        sdk.Load();
    }
    public bool IsAviableIntersitial()
    {
        return sdk.IsLoaded();
    }
    public virtual void ShowAds()
    {
        sdk.Show();
    }
}
