/*
 * Static wrapper over one Java object fetched from RalbeTia's static instance method when the
 * class is first used. Each method forwards by name to that object, so Java method names and
 * argument types must match.
 */
using UnityEngine;

namespace RalbeTia
{
	public static class EvveRex
	{
	    /// <summary>
	    /// Stays null if the static constructor failed (its error is logged), and every method below
	    /// then throws NullReferenceException.
	    /// </summary>
	    private static AndroidJavaObject instance;
	    private static bool change;
	    /// <summary>
	    /// Runs once, before the first use of any member.
	    /// </summary>
	    static EvveRex()
	    {
	        try
	        {
	            AndroidJavaClass c = new AndroidJavaClass("com.mediation.sdk.Developers.RalbeTia");
	            instance = c.CallStatic<AndroidJavaObject>("instance");
	        }
	        catch (System.Exception e)
	        {
	            Debug.Log("UNITY: RalbeTia error: " + e.Message);
	        }
	    }

        //Old method
		public static void ShowAd(AdType ad, AdPosition position = AdPosition.Default)
		{	
            // Sends the enum's name and the position as an int, so both overloads reach the same
            // Java method.
            instance.Call("ShowAd", new object[2] { ad.ToString(), (int)position });
		    change = !change;
        }

        //New method
        public static void ShowAd(string ad, int pos = (int)AdPosition.Default)
        {
            // ad is a "sponsor type" key, such as Clicks builds.
            instance.Call("ShowAd", new object[2]{ad, pos});
        }

	    public static void Init(string appid)
		{
		    AndroidJavaClass c = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		    AndroidJavaObject activity = c.GetStatic<AndroidJavaObject>("currentActivity");
		    // The Java Initialize method receives the current Android activity along with appid.
		    instance.Call("Initialize", new object[] {activity, appid});
		}
		

		public static void BannerHide()
        {
            instance.Call("BannerHide");
        }

        public static void Test()
        {
            instance.Call("ChartBoost");
        }

		public static bool BannerIsShowed()
		{
		    return instance.Call<bool>("BannerIsShowed");
		}

	    public static void AutoCacheDelay(int sec)
	    {
	        // sec is in seconds; Init passes 20.
	        instance.Call("AutoCacheDelay", new object[]{ sec });
	    }

	    public static bool IsInitializedSDK()
	    {
	        return instance.Call<bool>("isInitializedSDK");
	    }

	    public static string[] AllSponsors()
	    {
	        return instance.Call<string[]>("AllSponsors");
	    }

	    public static string[] AvailableSponsors()
	    {
	        return instance.Call<string[]>("AvailableSponsors");
	    }
	}

}
