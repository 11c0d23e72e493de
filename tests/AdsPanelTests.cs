/*
 * Drives the ads panel through Program as the host would. Build hands Init its switches and ids,
 * Input clicks buttons by name or waits, and PanelRows reads each row back as text. The rows come
 * from the shared mediation library instance, one per switched-on network, with a button per
 * placement it has in Settings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Library = com.mediation.sdk.Developers.RalbeTia;

public class AdsPanelTests
{
    readonly Library library = Library.instance();

    [Fact]
    public void BuildMakesARowForEachSwitchedOnNetworkWithAButtonPerPlacement()
    {
        // Vungle is switched off, so its id gives no row. Appnext is on but has no ids, so all
        // three of its buttons read unavailable.
        Program.Build("Admob_EnableSDK=true", "Admob_Interstitial=a1", "Appnext_EnableSDK=true", "Vungle_EnableSDK=false", "Vungle_Rewarded=v1");

        Assert.Equal(new[]
        {
            "AdMob: [Interstitial -] [Rewarded -] [Banner -]",
            "Appnext: [Interstitial -] [Rewarded -] [Video -]"
        }, Program.PanelRows());
        Assert.NotNull(GameObject.Find("Appnext Video"));
    }

    [Fact]
    public void RefreshColoursTheAvailableAdsAndAClickShowsItOnce()
    {
        Program.Build("Admob_EnableSDK=true", "Admob_Interstitial=a1", "Admob_Banner=a2");
        library.Log.Clear();

        Program.Input("RefreshButton");
        Program.Input("RefreshButton");
        Assert.Equal(new[] { "AdMob: [Interstitial available] [Rewarded -] [Banner available]" }, Program.PanelRows());
        Program.Input("AdMob Interstitial");
        Program.Input("AdMob Rewarded");
        Assert.Equal(new[] { "AdMob: [Interstitial -] [Rewarded -] [Banner available]" }, Program.PanelRows());
        Program.Input("RefreshButton");
        Program.Input("AdMob Interstitial");

        // Three Interstitial or Rewarded clicks leave one line. Rewarded never had an id, and the
        // second Interstitial click came after the library had marked that ad shown.
        Assert.Equal(new[] { "ShowAd AdMob Interstitial at -32" }, library.Log);
        Assert.Equal(new[] { "AdMob: [Interstitial -] [Rewarded -] [Banner available]" }, Program.PanelRows());
    }

    [Fact]
    public void ThePanelBuildsNoRowsUntilTheLibraryIsInitialised()
    {
        SceneManager.Clear();
        // The library instance outlives each test, so it is reset here to read as uninitialised.
        library.Initialized = false;
        Program.Panel = new GameObject("AdsPanel").AddComponent<AdsPanelScript>();
        Program.Panel.Button_AvailableColor = Color.green;
        new GameObject("RefreshButton").AddComponent<Button>();

        Program.Input("wait 3");
        Program.Input("RefreshButton");
        Assert.Empty(Program.PanelRows());
        new GameObject("Init").AddComponent<Init>().Admob_EnableSDK = true;
        Program.Input("wait 2");

        Assert.Equal(new[] { "AdMob: [Interstitial -] [Rewarded -] [Banner -]" }, Program.PanelRows());
    }
}
