/*
 * Outcome passed to ICustomInAppPurchase.RecordResolution; Failure is value 0.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
