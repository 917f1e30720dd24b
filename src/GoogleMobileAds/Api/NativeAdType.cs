namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Lists native ad kinds; CustomTemplate is the only kind declared.
    /// </summary>
    public enum NativeAdType
    {
        /// Custom Templates.
        CustomTemplate
    }
}
