/*
 * Maps each NetworkType to its network's shared instance, so repeated calls return the same
 * object.
 */
using UnityEngine;

/// <summary>
/// Gives the network instance for a NetworkType.
/// </summary>
public class NetworkFactory
{
    public static INetwork Network(NetworkType type, GameObject gameObject)
    {
        switch (type)
        {
            case NetworkType.StartApp:
                return N_StartApp.Instance();
            case NetworkType.ChartBoost:
                return N_ChartBoost.Instance();
            case NetworkType.FacebookAds:
                // Only FacebookAds is handed gameObject.
                return N_FacebookAds.Instance(gameObject);
            case NetworkType.UnityAds:
                return N_UnityAds.Instance();
            // Airpush and any value without a case, such as an out-of-range cast, land here.
            default:
                return N_Airpush.Instance();
        }
    }
}
