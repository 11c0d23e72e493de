// Stand-in for the native (Java) mediation library, an ad service that is not rebuilt here: it shows
// no ad, and prints and keeps what it is asked to do.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.mediation.sdk
{
    /// <summary>
    /// What the library reads when it starts: ids, test modes and each network's _Work switch.
    /// </summary>
    public static class Settings
    {
        public static string Appodeal_AppId, AdMob_AppId, AdMob_Interstitial, AdMob_Rewarded, AdMob_Banner;
        public static string AdColony_AppId, AdColony_Interstitial, AdColony_Rewarded, UnityAds_AppId, AppBrain_AppId;
        public static string Applovin_AppId, Appnext_Interstitial, Appnext_Rewarded, Appnext_Video;
        public static string Vungle_AppId, Vungle_Rewarded, Vungle_Interstitial, StartApp_AppId, RevMob_AppId;
        public static string Fyber_AppId, Fyber_SecretToken, ChartBoost_AppId, ChartBoost_Signature;
        public static bool AppBrain_Testmode, Applovin_Testmode, Appodeal_Testmode;
        public static bool AdColony_Work, AdMob_Work, AppBrain_Work, Applovin_Work, Appnext_Work, Appodeal_Work;
        public static bool ChartBoost_Work, Fyber_Work, RevMob_Work, StartApp_Work, UnityAds_Work, Vungle_Work;
    }
}

namespace com.mediation.sdk.Developers
{
    public class RalbeTia
    {
        static readonly RalbeTia one = new RalbeTia();
        static readonly string[] Placements = { "Interstitial", "Rewarded", "Video", "Banner" };

        /// <summary>
        /// Every line the library printed, for a test to read.
        /// </summary>
        public readonly List<string> Log = new List<string>();
        public bool Initialized;
        List<string[]> ads = new List<string[]>();
        readonly List<string> shown = new List<string>();
        bool banner;

        public static RalbeTia instance()
        {
            return one;
        }

        /// <summary>
        /// Each network switched on in Settings gets one ad per placement field it has there, named
        /// "Network Type", with that field's id.
        /// </summary>
        public void Initialize(object activity, string appid)
        {
            var settings = typeof(Settings);
            ads = settings.GetFields()
                .Select(f => f.Name.Split('_').Append(f.GetValue(null) as string).ToArray())
                .Where(n => Placements.Contains(n[1]) && (bool) settings.GetField(n[0] + "_Work").GetValue(null))
                .ToList();
            shown.Clear();
            Initialized = true;
            Print("Initialize " + appid);
        }

        public bool isInitializedSDK()
        {
            return Initialized;
        }

        public void AutoCacheDelay(int sec)
        {
            Print("AutoCacheDelay " + sec);
        }

        public string[] AllSponsors()
        {
            return ads.Select(a => a[0] + " " + a[1]).ToArray();
        }

        /// <summary>
        /// The ads with an id that have not been shown since Initialize.
        /// </summary>
        public string[] AvailableSponsors()
        {
            return ads.Where(a => !string.IsNullOrEmpty(a[2])).Select(a => a[0] + " " + a[1]).Except(shown).ToArray();
        }

        public void ShowAd(string ad, int pos)
        {
            shown.Add(ad);
            banner = banner || ad.EndsWith("Banner");
            Print("ShowAd " + ad + " at " + pos);
        }

        public void BannerHide()
        {
            banner = false;
            Print("BannerHide");
        }

        public bool BannerIsShowed()
        {
            return banner;
        }

        public void ChartBoost()
        {
            Print("ChartBoost test");
        }

        void Print(string line)
        {
            Log.Add(line);
            Console.WriteLine("MEDIATION " + line);
        }
    }
}
