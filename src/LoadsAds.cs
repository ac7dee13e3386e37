/*
 * Front end for several ad networks. Start builds the shared network order once per run and
 * initialises each network wrapper, and LoadAd asks each one to load. ShowAd walks that order and
 * shows an interstitial from the first network that reports one ready. The other public methods
 * load or show a single network, show or hide a banner, or write diagnostics to an optional Text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadsAds : MonoBehaviour 
{
	/// <summary>
	/// Static, so the order built by the first instance is reused in later scenes. It is only read
	/// here and never dequeued.
	/// </summary>
	static Queue<NetworkType> _NetWorks=null;

	public  UnityEngine.UI.Text text;
	
	/// <summary>
	/// With no Text assigned, messages are dropped. Each message is followed by a separator line.
	/// </summary>
	void Show (string msg)
	{
		if(text != null)
		{
			text.text = text.text + "\n" + msg;
			text.text = text.text +"\n##################";
		}
	}

	// Use this for initialization
	void  Start (){
		if(_NetWorks == null)
		{
			_NetWorks = new Queue<NetworkType>(AdsConfig.NetWorks());
		}
		N_StartApp.Instance().ini();
		N_ChartBoost.Instance().ini();
		N_FacebookAds.Instance(gameObject).ini();
		N_UnityAds.Instance().ini();
		N_Airpush.Instance().ini();
	}

	public void LoadAd()
	{
		N_StartApp.Instance().LoadAds();
		N_ChartBoost.Instance().LoadAds();
		N_FacebookAds.Instance(gameObject).LoadAds();
		N_UnityAds.Instance().LoadAds();
		N_Airpush.Instance().LoadAds();
	}

	public void printQueuePeek()
	{
		ShowBanner();
		string order = string.Empty;
		// Lists the network order in queue order, then each network's interstitial availability.
		foreach (NetworkType item in _NetWorks)
		{
			order = order+"\n"+ item.ToString();
		}
		Show(order);
		
		Show("N_Airpush avaiable : "+N_Airpush.Instance().IsAviableIntersitial());
		Show("N_StartApp avaiable : "+N_StartApp.Instance().IsAviableIntersitial());
		Show("N_ChartBoost avaiable : "+N_ChartBoost.Instance().IsAviableIntersitial());
		Show("N_FacebookAds avaiable : "+N_FacebookAds.Instance(gameObject).IsAviableIntersitial());

		Show("N_UnityAds avaiable : "+N_UnityAds.Instance().IsAviableIntersitial());

		Show("Unity ads"+ UnityEngine.Advertisements.Advertisement.isSupported);
	}
	public void ShowAd()
	{
		// The earlier entry in the AdsConfig order wins when two networks both have an ad ready.
		// If none is ready, nothing shows.
		foreach (NetworkType item in _NetWorks)
		{
			if(NetworkFactory.Network(item,gameObject).IsAviableIntersitial())
			{
				NetworkFactory.Network(item,gameObject).ShowAds();
			   Show("simple"+ item);
			   break;
			}
		}
	}
	public void ShowBanner()
	{
		// The Facebook banner is tried first, with the StartApp banner as the fallback.
		if(N_FacebookAds_Banner.Instance(gameObject).IsAviableIntersitial())
		{
			N_FacebookAds_Banner.Instance(gameObject).ShowAds();
		}
		else
		{
			N_StartApp_Banner.Instance().ShowAds();
			}
	}
	public void HideBanner()
	{
		// Each hide has its own try, so an exception from one network does not stop the other
		// banner from hiding.
		try
		{
			N_StartApp_Banner.Instance().HideAds();
		}
		catch
		{
			
		}
		try
		{    N_FacebookAds_Banner.Instance(gameObject).HideAds();
	
		}
		catch
		{
		
		}
		
	}

	public void LoadChartBoost()
	{
		N_ChartBoost.Instance().LoadAds();
	}
	
	public void ShowChartBoost()
	{
		N_ChartBoost.Instance().ShowAds();
	}
	public void LoadStartApp()
	{
		N_StartApp.Instance().LoadAds();
	}
	public void ShowStartApp()
	{
		N_StartApp.Instance().ShowAds();
	}
	public void loadfacebook()
	{
		N_FacebookAds.Instance(gameObject).LoadAds();
	}	
	public void LoadFaceBook()
	{
		N_FacebookAds.Instance(gameObject).LoadAds();
	}

	public void ShowFaceBook()
	{
			N_FacebookAds.Instance(gameObject).ShowAds();
	}
	public void LoadUnityAd()
	{
		N_UnityAds.Instance().LoadAds();
	}

	public void ShowUnityAd()
	{
       N_UnityAds.Instance().ShowAds();
	}

	public void LoadAirpush()
	{
		N_Airpush.Instance().LoadAds();
	}
	
	public void ShowAirpush()
	{
		N_Airpush.Instance().ShowAds();
	}
	

	void OnEnable()
	{
		// Chartboost reports caching through these events. didCacheInterstitial marks the
		// N_ChartBoost wrapper as having an ad, and failures are only logged to the Text.
		ChartboostSDK.Chartboost.didCacheInterstitial += didCacheInterstitial;
		ChartboostSDK.Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
	}


	void didFailToLoadInterstitial(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
	{
		Show("didFailToLoadInterstitial" + error);
	}
	void didCacheInterstitial(ChartboostSDK.CBLocation location)
	{
		N_ChartBoost.Instance().hasAd = true;
		Show("didCacheInterstitial" );
	}

}
