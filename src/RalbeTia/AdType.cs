namespace RalbeTia
{
    /// <summary>
    /// The ad types of the old ShowAd. The name is what reaches the native library.
    /// </summary>
    public enum AdType
    {
        Interstitial,
        RewardedVideo,
        Video,
        Banner
    }
}
