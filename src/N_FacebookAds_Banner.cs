using UnityEngine;

/// <summary>
/// Facebook's banner, started and loaded when its instance is made.
/// </summary>
public class N_FacebookAds_Banner : N_Banner
{
    static N_FacebookAds_Banner local;

    N_FacebookAds_Banner() : base("FacebookAds")
    {
        ini();
        LoadAds();
    }
    public static N_FacebookAds_Banner Instance(GameObject gameObject)
    {
        return local ??= new N_FacebookAds_Banner();
    }
}
