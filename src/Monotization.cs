/*
 * Routes ad requests by message. Each method finds the GameObject named FPSCamera and calls a
 * method by name on its components, such as LoadAd, ShowAd, LoadFaceBook or ShowStartApp, which
 * LoadsAds defines. The static pair is for calls from code, and the instance methods are for UI
 * events.
 */
using UnityEngine;

public class Monotization : MonoBehaviour {
    #region ads
    public void _LoadAds()
    {
         // GameObject.Find only finds active objects, so a missing or inactive FPSCamera returns
         // null and the SendMessage call throws.
         GameObject.Find("FPSCamera").SendMessage("LoadAd");
    }
    public void _ShowAds()
    {
         GameObject.Find("FPSCamera").SendMessage("ShowAd");
    }
    public static void LoadAds()
    {
        GameObject.Find("FPSCamera").SendMessage("LoadAd");
    }
    public static void ShowAds()
    {
          GameObject.Find("FPSCamera").SendMessage("ShowAd");
    }

    public void LoadAdButtons(string button)
    {
        // Only the four listed keys send a message; any other string does nothing.
        switch(button)
        {
            case "loadFb":
                GameObject.Find("FPSCamera").SendMessage("LoadFaceBook");
            break;
            case "loadAir":
                GameObject.Find("FPSCamera").SendMessage("LoadAirpush");
            break;
            case "loadChart":
                GameObject.Find("FPSCamera").SendMessage("LoadChartBoost");
            break;
            case "loadStart":
                GameObject.Find("FPSCamera").SendMessage("LoadStartApp");
            break;
            
        }
    }
    public void ShowAdButton(string button)
    {
        switch (button)
        {
            case "showFb":
                GameObject.Find("FPSCamera").SendMessage("ShowFaceBook");
                break;
            case "showAir":
                GameObject.Find("FPSCamera").SendMessage("ShowAirpush");
                break;
            case "showChart":
                GameObject.Find("FPSCamera").SendMessage("ShowChartBoost");
                break;
            case "showStart":
                GameObject.Find("FPSCamera").SendMessage("ShowStartApp");
                break;
           

        }
    }
     #endregion
}
