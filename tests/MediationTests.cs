/*
 * Checks how Init and the click handlers reach the shared mediation library. Each Init field ends
 * up in Settings, and each button click lands as one line in the library's Log in click order, or
 * as none while the library reads as uninitialised.
 */
using System.Linq;
using System.Reflection;
using com.mediation.sdk;
using RalbeTia;
using Xunit;
using Library = com.mediation.sdk.Developers.RalbeTia;

public class MediationTests
{
    readonly Library library = Library.instance();

    public MediationTests()
    {
        // xUnit makes a new instance for each test, so the shared Log starts each test empty.
        library.Log.Clear();
    }

    [Fact]
    public void InitHandsEveryInspectorValueToSettingsUnderItsJavaNameThenStartsTheLibrary()
    {
        var fields = typeof(Init).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        // Each string field gets its own name as its value, and each bool is set by the parity of
        // its name's length, so a setting's value shows which field it came from.
        string Value(FieldInfo f) => f.FieldType == typeof(bool) ? (f.Name.Length % 2 == 0).ToString() : f.Name;

        Program.Build(fields.Select(f => f.Name + "=" + Value(f)).ToArray());

        foreach (var field in fields)
        {
            // Init's names differ from Settings' only in the _EnableSDK suffix, which is _Work
            // there, and in letter case, as Admob against AdMob.
            var setting = typeof(Settings).GetField(field.Name.Replace("_EnableSDK", "_Work"), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            Assert.Equal(Value(field), setting.GetValue(null).ToString());
        }
        Assert.Equal(new[] { "Initialize test mode", "AutoCacheDelay 20" }, library.Log);
    }

    [Fact]
    public void ClicksShowTheMediationsAdsHideTheBannerAndRunTheTest()
    {
        Program.Build();
        library.Log.Clear();

        Program.Input("Inter");
        Program.Input("Rewarded");
        Program.Input("Video");
        Program.Input("Banner");
        Assert.True(EvveRex.BannerIsShowed());
        Program.Input("HideBanner");
        Program.Input("Test");

        Assert.Equal(new[]
        {
            "ShowAd appmediation Interstitial at -32", "ShowAd appmediation RewardedVideo at -32",
            "ShowAd appmediation Video at -32", "ShowAd appmediation Banner at 16", "BannerHide", "ChartBoost test"
        }, library.Log);
        Assert.False(EvveRex.BannerIsShowed());
    }

    [Fact]
    public void ClicksReachNothingBeforeTheLibraryIsInitialised()
    {
        Program.Build();
        library.Initialized = false;
        library.Log.Clear();

        foreach (var button in new[] { "Inter", "Rewarded", "Video", "Banner", "HideBanner", "Test" })
        {
            Program.Input(button);
        }

        Assert.Empty(library.Log);
    }

    [Fact]
    public void OldShowAdHandsOnTheTypesNameAndThePositionsNumber()
    {
        Program.Build();

        EvveRex.ShowAd(AdType.Banner);

        // The enum name Banner becomes the ad name, and AdPosition.Default becomes its number,
        // -32.
        Assert.Equal("ShowAd Banner at -32", library.Log.Last());
        Assert.True(EvveRex.BannerIsShowed());
    }
}
