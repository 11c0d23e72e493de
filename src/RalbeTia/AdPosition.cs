namespace RalbeTia
{
    /// <summary>
    /// Position codes of the old ShowAd. The number is what reaches the native library.
    /// </summary>
    public enum AdPosition
    {
        Default = -32
    }
}
