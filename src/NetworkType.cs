/// <summary>
/// The interstitial ad networks.
/// </summary>
public enum NetworkType { StartApp, ChartBoost, FacebookAds, UnityAds, Airpush }
