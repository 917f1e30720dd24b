namespace GoogleMobileAds.Api
{
    // Represents the gender of the user.
    public enum Gender
    {
        /// The user's gender is not known.
        Unknown = 0 ,
        /// The user's gender is male.
        Male ,
        /// The user's gender is female.
        Female
    }
}
