/*
 * Button handlers that each ask EvveRex to show or hide an ad for the static Sponsor, and do
 * nothing while IsInitializedSDK returns false.
 */
using RalbeTia;
using UnityEngine;

public class Clicks : MonoBehaviour
{

    /// <summary>
    /// Static, so changing it changes the sponsor for every Clicks instance; each key is Sponsor, a
    /// space, then the ad type.
    /// </summary>
    public static string Sponsor = "appmediation";


    // Use this for initialization
    void Start()
    {
    
    }


    public void BtnInter()
    {
        if (EvveRex.IsInitializedSDK())
        {
            EvveRex.ShowAd(Sponsor + " Interstitial");
        }

    }

    public void BtnRewarded()
    {
        if (EvveRex.IsInitializedSDK())
        {
            EvveRex.ShowAd(Sponsor + " RewardedVideo");
        }
    }

    public void BtnVideo()
    {
        if (EvveRex.IsInitializedSDK())
        {
            EvveRex.ShowAd(Sponsor + " Video");
        }

    }

    public void BtnBanner()
    {
        if (EvveRex.IsInitializedSDK())
        {
            // 16 goes through as the position argument of the string ShowAd overload.
            EvveRex.ShowAd(Sponsor + " Banner", 16);
        }


    }

    public void BtnHideBanner()
    {
        if (EvveRex.IsInitializedSDK())
        {
            EvveRex.BannerHide();
        }

    }

    public void BtnTest()
    {
        if (EvveRex.IsInitializedSDK())
        {
            EvveRex.Test();
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
