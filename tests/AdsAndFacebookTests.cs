/*
 * Drives the ad code and the Facebook logger and judges them only by the text they leave in the
 * log or in a Text component. Static state carries over between calls within a test, such as each
 * network's single instance and AdSdk.fill.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdsAndFacebookTests : GameTest
{
    int Count(string text)
    {
        // Escaped so that '?' or '.' in the text match literally; counts every non-overlapping
        // occurrence in the whole log.
        return Regex.Matches(log.ToString(), Regex.Escape(text)).Count;
    }

    [Fact]
    public void MonotizationButtonsReachTheAdComponentOnFPSCamera()
    {
        Play(0);
        Monotization buttons = Scenes.Find<Monotization>();
        buttons.ShowAdButton("showAir");
        // Showing uses the ad up, so this second show without a load adds nothing and the count
        // stays 1.
        buttons.ShowAdButton("showAir");
        Assert.Equal(1, Count("Airpush interstitial shown"));
        buttons.LoadAdButtons("loadAir");
        buttons.ShowAdButton("showAir");
        Assert.Equal(2, Count("Airpush interstitial shown"));
        foreach (string network in new[] { "Fb", "Chart", "Start" })
        {
            buttons.LoadAdButtons("load" + network);
            buttons.ShowAdButton("show" + network);
        }
        buttons._LoadAds();
        buttons._ShowAds();
        // SendMessage writes this line when no component of the object has the method.
        Assert.DoesNotContain("has no receiver", log.ToString());
    }

    [Fact]
    public void ShowAdShowsTheFirstReadyNetworkInOrderAndNothingWhenNoneIs()
    {
        Play(0);
        LoadsAds ads = Scenes.Find<LoadsAds>();
        // Six shows for five networks, each holding at most one ad: the assertion expects one show
        // per network in AdsConfig order and none for the sixth.
        for (int i = 0; i < 6; i++)
        {
            ads.ShowAd();
        }
        string[] shown = log.ToString().Split('\n').Where(l => l.EndsWith("interstitial shown")).ToArray();
        Assert.Equal(new[] { "StartApp", "ChartBoost", "FacebookAds", "UnityAds", "Airpush" }, shown.Select(l => l.Split(' ')[0]));

        AdSdk.fill = false;
        // With fill off a load only keeps an ad already held, so empty networks stay empty and the
        // count stays at 5.
        ads.LoadAd();
        // ChartBoost's readiness is its hasAd, which a failed cache does not set, since Chartboost
        // then raises its failure event instead of didCacheInterstitial.
        Assert.False(N_ChartBoost.Instance().IsAviableIntersitial());
        ads.ShowAd();
        Assert.Equal(5, Count("interstitial shown"));

        AdSdk.fill = true;
        ads.LoadUnityAd();
        ads.ShowAd();
        Assert.Equal(2, Count("UnityAds interstitial shown"));
    }

    [Fact]
    public void PrintQueuePeekShowsTheBannerAndListsTheOrderAndReadiness()
    {
        Play(0);
        LoadsAds ads = Scenes.Find<LoadsAds>();
        ads.text = new GameObject("Debug").AddComponent<Text>();
        ads.printQueuePeek();
        Assert.Contains("FacebookAds banner shown", log.ToString());
        Assert.Contains("\nStartApp\nChartBoost\nFacebookAds\nUnityAds\nAirpush", ads.text.text);
        Assert.Contains("N_ChartBoost avaiable : True", ads.text.text);
        ads.HideBanner();
        Assert.Contains("StartApp banner hidden", log.ToString());
        Assert.Contains("FacebookAds banner hidden", log.ToString());
    }

    [Fact]
    public void FbLoggerInitsLogsEventsAndOpensTheGamesLinks()
    {
        FbLogger fb = FbLogger.Instance();
        fb.IniFacebook();
        Assert.True(FB.IsInitialized);
        fb.LogEvent("level_won");
        // The parameters read [fb_description, level_won] because string.Join prints each
        // dictionary entry as a key-value pair.
        Assert.Contains("FB event level_won [fb_description, level_won]", log.ToString());

        // The id matches Application.identifier as Scenes.Setup sets it.
        string store = "https://play.google.com/store/apps/details?id=com.example.game";
        fb.RateUS();
        fb.MoreApps();
        Assert.Equal(2, Count("OpenURL " + store));
        fb.PrivacyPolicy();
        Assert.Contains("OpenURL " + AdsConfig.privacyLink, log.ToString());
        fb.ShareAapp();
        // The Android stub logs each call as class.method(args), and the Intent's EXTRA_TEXT field
        // reads as its full name.
        Assert.Contains("android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, Check out Game? \n" + store + ")", log.ToString());
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", log.ToString());
    }
}
