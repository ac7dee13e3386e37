/*
 * Adapts the static Unity Ads Advertisement class to INetwork; all ad state lives in
 * Advertisement, so the single lazily made instance only forwards calls.
 */
using UnityEngine.Advertisements;

public class N_UnityAds : INetwork
{
    static N_UnityAds local;

    public static N_UnityAds Instance()
    {
        return local ??= new N_UnityAds();
    }
    public void ini()
    {
        Advertisement.Initialize();
    }
    public void LoadAds()
    {
        Advertisement.Load();
    }
    public bool IsAviableIntersitial()
    {
        return Advertisement.IsReady();
    }
    public void ShowAds()
    {
        Advertisement.Show();
    }
}
