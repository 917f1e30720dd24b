namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Exposes a purchase's product id and records how the purchase was resolved.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        string ProductId { get;}
        void RecordResolution( PurchaseResolutionType resolution );
    }
}
