using UnityEngine;

public class N_FacebookAds : N_Network
{
    static N_FacebookAds local;

    N_FacebookAds() : base("FacebookAds")
    {
    }
    // The Facebook ads answer on the object that asks for them; the SDK stand-in needs none.
    public static N_FacebookAds Instance(GameObject gameObject)
    {
        return local ??= new N_FacebookAds();
    }
}
