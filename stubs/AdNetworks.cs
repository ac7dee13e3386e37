// Stand-ins for the ad networks' SDKs (StartApp, Facebook Audience Network, Airpush through AdSdk;
// Chartboost; Unity Ads): no ad service is reached here. A started SDK gets an ad at once when asked
// to load; showing writes "NETWORK interstitial shown" (or banner shown/hidden) and uses the ad up.
using System;
using UnityEngine;

public class AdSdk
{
    /// <summary>On by default; only a test's own call turns it off, and then loads fail (no fill).</summary>
    public static bool fill = true;
    readonly string network;
    bool started, loaded;

    public AdSdk(string network)
    {
        this.network = network;
    }

    public void Initialize()
    {
        started = true;
    }

    public bool Load()
    {
        loaded = loaded || (started && fill);
        return loaded;
    }

    public bool IsLoaded()
    {
        return loaded;
    }

    public void Show()
    {
        if (loaded)
        {
            loaded = false;
            Debug.Log(network + " interstitial shown");
        }
    }

    public void Banner(bool shown)
    {
        Debug.Log(network + (shown ? " banner shown" : " banner hidden"));
    }
}

namespace ChartboostSDK
{
    public enum CBImpressionError
    {
        NoAdFound
    }

    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        static readonly AdSdk sdk = new AdSdk("ChartBoost");
        public static event Action<CBLocation> didCacheInterstitial;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;

        public static void Create()
        {
            sdk.Initialize();
        }

        public static void cacheInterstitial(CBLocation location)
        {
            if (sdk.Load())
            {
                didCacheInterstitial?.Invoke(location);
            }
            else
            {
                didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
            }
        }

        public static void showInterstitial(CBLocation location)
        {
            sdk.Show();
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static readonly AdSdk sdk = new AdSdk("UnityAds");

        public static bool isSupported { get { return true; } }

        public static void Initialize()
        {
            sdk.Initialize();
        }

        public static void Load()
        {
            sdk.Load();
        }

        public static bool IsReady()
        {
            return sdk.IsLoaded();
        }

        public static void Show()
        {
            sdk.Show();
        }
    }
}
