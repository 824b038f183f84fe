namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumeration specifies the position at which to place a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner ad appears at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Banner ad appears at the bottom of the screen.
        /// </summary>
        Bottom = 1,
    }
}
