/*
 * Wraps a few platform calls in one component: starting the Facebook SDK and logging app events,
 * opening the app's store page or the privacy page, and an Android share sheet. A static field
 * holds one shared instance, which Instance creates on the first request and returns after that.
 * IniFacebook has to run before LogEvent, because app events go through the SDK that FB.Init
 * starts. The init callbacks do nothing.
 */
using UnityEngine;
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine.UI;
public class FbLogger : MonoBehaviour
{
    public static FbLogger local = null;
    public static FbLogger Instance()
    {

        if (local == null)
        {

            local = new FbLogger();

        }
        return local;

    }
    public void IniFacebook()
    {


        // Both callbacks passed here are empty, so no code here waits for init to finish or reacts
        // when Unity is hidden.
        FB.Init(this.OnInitComplete, this.OnHideUnity, null);
    }
    public void LogEvent(string log)
    {
        // The event name and its fb_description parameter carry the same string. For example,
        // LogEvent("level_won") logs an event named level_won with level_won as its description.
        // The null argument sends no value to sum.
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("fb_description", log);
        FB.LogAppEvent(

               log,
               null,
               parameters

               );
    }
    public void MoreApps()
    {
        
        // The store address is built from Application.identifier, so it follows the bundle id in
        // the player settings. MoreApps and RateUS open the same page.
        Application.OpenURL("https://play.google.com/store/apps/details?id="+Application.identifier);

    }
    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);

    }
    public void PrivacyPolicy()
    {
        Application.OpenURL(AdsConfig.privacyLink );

    }
    public void ShareAapp()
    {       

        // The share goes through Android JNI classes, so it is skipped in the editor. It builds an
        // ACTION_SEND intent of plain text that names the product and its store page, wraps it in
        // a chooser titled Share, and starts it from Unity's current activity.
        if (!Application.isEditor)
        {


            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
             AndroidJavaObject intentObject =

                 new AndroidJavaObject("android.content.Intent");

             intentObject.Call<AndroidJavaObject>("setAction",

                                                 intentClass.GetStatic<string>("ACTION_SEND"));

             AndroidJavaClass uriClass =

                    new AndroidJavaClass("android.net.Uri");

             intentObject.Call<AndroidJavaObject>("putExtra",

                                                 intentClass.GetStatic<string>("EXTRA_TEXT"),

                                                            "Check out " + Application.productName+"? \n" +

                              "https://play.google.com/store/apps/details?id=" + Application.identifier);

             intentObject.Call<AndroidJavaObject>("setType", "text/plain");

             AndroidJavaClass jclass =

             new AndroidJavaClass("com.unity3d.player.UnityPlayer");

             AndroidJavaObject currentActivity =

                       jclass.GetStatic<AndroidJavaObject>("currentActivity");

             AndroidJavaObject jChooser =

                  intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject,"Share");

             currentActivity.Call("startActivity", jChooser);
            



        }
        
    }
    protected void HandleResult(IResult result)
    {
        // A null result stops here. Otherwise at most one branch matches, checked in the order
        // error, cancel, then non-empty raw result, and each branch is empty.
        if (result == null)
        {
            return;
        }

        // Some platforms return the empty string instead of null.
        if (!string.IsNullOrEmpty(result.Error))
        {
        }
        else if (result.Cancelled)
        {
            
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
        }
    }
    private void OnInitComplete()
    {
    }
    private void OnHideUnity(bool isGameShown)
    {
    }
}
