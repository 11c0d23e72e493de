using System.Collections.Generic;
using System.Linq;
using RalbeTia;

/// <summary>
/// The native library's sponsors for the ads panel, each named "Sponsor Type". Its one instance I is
/// created with the class, so no scene object is needed.
/// </summary>
public class SponsorManager
{
    public static readonly SponsorManager I = new SponsorManager();

    public bool IsInit
    {
        get { return EvveRex.IsInitializedSDK(); }
    }

    public List<string> AllSponsors
    {
        get { return EvveRex.AllSponsors().ToList(); }
    }

    public List<string> AvailableSponsors
    {
        get { return EvveRex.AvailableSponsors().ToList(); }
    }

    public void ShowAd(string ad)
    {
        EvveRex.ShowAd(ad);
    }
}
