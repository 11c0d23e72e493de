/*
 * Copies the Inspector-set network settings into static fields of the Java class
 * com.mediation.sdk.Settings at Start, then initialises EvveRex and sets its auto-cache delay. The
 * settings are all written before EvveRex.Init is called. Each EnableSDK flag becomes a "_Work"
 * field, each Testmode flag a "_Testmode" field, and each string an identifier field of matching
 * name.
 */
using RalbeTia;
using UnityEngine;
using UnityEngine.UI;

public class Init : MonoBehaviour
{
    /// <summary>
    /// Header only groups these fields under a caption in the Inspector; it has no effect at run
    /// time.
    /// </summary>
    [Header("SDK")]
    public bool Admob_EnableSDK;
    public bool Appodeal_EnableSDK;
    public bool Appodeal_Testmode;

    public bool Adcolony_EnableSDK;
    public bool Chartboost_EnableSDK;
    public bool Unityads_EnableSDK;
    public bool Appbrain_EnableSDK;
    public bool Appbrain_Testmode;

    public bool Applovin_EnableSDK;
    public bool Applovin_Testmode;

    public bool Appnext_EnableSDK;
    public bool Vungle_EnableSDK;
    public bool Startapp_EnableSDK;
    public bool Revmob_EnableSDK;
    public bool Fyber_EnableSDK;
    
    [Header("Setup")]
    public string Admob_AppId = string.Empty;
    public string Admob_Interstitial = string.Empty;
    public string Admob_Rewarded = string.Empty;
    public string Admob_Banner = string.Empty;

    public string Appodeal_AppId = string.Empty;

    public string Adcolony_AppId = string.Empty;
    public string Adcolony_Interstitial = string.Empty;
    public string Adcolony_Rewarded = string.Empty;

    public string Chartboost_AppId = string.Empty;
    public string Chartboost_Signature = string.Empty;

    public string Unityads_AppId = string.Empty;

    public string Appbrain_AppId = string.Empty;

    public string Applovin_AppId = string.Empty;

    public string Appnext_Interstitial = string.Empty;
    public string Appnext_Rewarded = string.Empty;
    public string Appnext_Video = string.Empty;

    public string Vungle_AppId = string.Empty;
    public string Vungle_Rewarded = string.Empty;
    public string Vungle_Interstitial = string.Empty;

    public string Startapp_AppId = string.Empty;

    public string Revmob_AppId = string.Empty;

    public string Fyber_AppId = string.Empty;
    public string Fyber_SecretToken = string.Empty;
    
    // Use this for initialization
    void Start()
    {		
      	//Enable determinated networks
	    AndroidJavaClass c = new AndroidJavaClass("com.mediation.sdk.Settings");
	    // Field names are plain strings and must match the Java class exactly, including case; a
	    // misspelt name fails only at run time, when SetStatic is called.
	    c.SetStatic<string>("Appodeal_AppId", Appodeal_AppId);
	    c.SetStatic<string>("AdMob_AppId", Admob_AppId);
	    c.SetStatic<string>("AdMob_Interstitial", Admob_Interstitial);
	    c.SetStatic<string>("AdMob_Rewarded", Admob_Rewarded);
	    c.SetStatic<string>("AdMob_Banner", Admob_Banner);
	    c.SetStatic<string>("AdColony_AppId", Adcolony_AppId);
	    c.SetStatic<string>("AdColony_Interstitial", Adcolony_Interstitial);
	    c.SetStatic<string>("AdColony_Rewarded", Adcolony_Rewarded);
	    c.SetStatic<string>("UnityAds_AppId", Unityads_AppId);
	    c.SetStatic<string>("AppBrain_AppId", Appbrain_AppId);
	    c.SetStatic<string>("Applovin_AppId", Applovin_AppId);
	    c.SetStatic<string>("Appnext_Interstitial", Appnext_Interstitial);
	    c.SetStatic<string>("Appnext_Rewarded", Appnext_Rewarded);
	    c.SetStatic<string>("Appnext_Video", Appnext_Video);
	    c.SetStatic<string>("Vungle_AppId", Vungle_AppId);
	    c.SetStatic<string>("Vungle_Rewarded", Vungle_Rewarded);
	    c.SetStatic<string>("Vungle_Interstitial", Vungle_Interstitial);
	    c.SetStatic<string>("StartApp_AppId", Startapp_AppId);
	    c.SetStatic<string>("RevMob_AppId", Revmob_AppId);
	    c.SetStatic<string>("Fyber_AppId", Fyber_AppId);
	    c.SetStatic<string>("Fyber_SecretToken", Fyber_SecretToken);
	    c.SetStatic<string>("ChartBoost_AppId", Chartboost_AppId);
	    c.SetStatic<string>("ChartBoost_Signature", Chartboost_Signature);
	    // Only three networks get a test-mode flag; Appodeal_Testmode is declared among the SDK
	    // flags above.
	    c.SetStatic<bool>("AppBrain_Testmode", Appbrain_Testmode);
	    c.SetStatic<bool>("Applovin_Testmode", Applovin_Testmode);
	    c.SetStatic<bool>("Appodeal_Testmode", Appodeal_Testmode);
	    // Each enable flag is sent under a name ending in "_Work", not "_EnableSDK".
	    c.SetStatic<bool>("AdColony_Work", Adcolony_EnableSDK);
	    c.SetStatic<bool>("AdMob_Work", Admob_EnableSDK);
	    c.SetStatic<bool>("AppBrain_Work", Appbrain_EnableSDK);
	    c.SetStatic<bool>("Applovin_Work", Applovin_EnableSDK);
	    c.SetStatic<bool>("Appnext_Work", Appnext_EnableSDK);
	    c.SetStatic<bool>("Appodeal_Work", Appodeal_EnableSDK);
	    c.SetStatic<bool>("ChartBoost_Work", Chartboost_EnableSDK);
	    c.SetStatic<bool>("Fyber_Work", Fyber_EnableSDK);
	    c.SetStatic<bool>("RevMob_Work", Revmob_EnableSDK);
	    c.SetStatic<bool>("StartApp_Work", Startapp_EnableSDK);
	    c.SetStatic<bool>("UnityAds_Work", Unityads_EnableSDK);
	    c.SetStatic<bool>("Vungle_Work", Vungle_EnableSDK);
	    // Dispose releases only the Java class reference; the static values already set stay on
	    // the Java side. Init then receives the string "test mode" as its appid, and
	    // AutoCacheDelay receives 20 seconds.
	    c.Dispose();

	    //Init library
	    EvveRex.Init("test mode");
	    //Interval start for auto caching ads
	    EvveRex.AutoCacheDelay(20); 

    }


    // Update is called once per frame
    void Update()
    {

    }
}
