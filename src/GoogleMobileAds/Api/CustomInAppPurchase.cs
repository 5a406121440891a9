namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface representing an in-app purchase hosted by a custom store.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for the purchased product.
        /// </summary>
        string ProductId
        {
            // Only a getter is declared.
            get;
        }

        /// <summary>
        /// Records whether or not the purchase was processed successfully.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Interface implemented by the entity responsible for processing in-app purchases hosted by a
    /// custom store.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the given in-app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Interface implemented by the entity responsible for processing in-app purchases hosted by
    /// Google Play.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the given in-app purchase result.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the given SKU corresponds to an in app purchase, as a security
        /// measure.
        /// </summary>
        /// <returns>true if the given SKU is a valid purchase.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets a Base64 public key used to verify the signature associated with purchase
        /// receipts.
        /// </summary>
        string AndroidPublicKey
        {
            // The key is Base64 text, so it has to be decoded before use in receipt signature
            // checks.
            get;
        }
    }

    /// <summary>
    /// Interface representing the result of a successful purchase through Google Play.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID for the purchased product.
        /// </summary>
        string ProductId
        {
            // Only a getter is declared.
            get;
        }

        /// <summary>
        /// Finishes the purchase process after successfully ensuring that the item was delivered.
        /// </summary>
        void FinishPurchase();
    }
}
