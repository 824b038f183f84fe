namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumeration specifies the demographic gender used in targeting a user of a given gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender not specified.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male user.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female user.
        /// </summary>
        Female = 2,
    }
}
