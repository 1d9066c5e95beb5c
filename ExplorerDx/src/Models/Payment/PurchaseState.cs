namespace ExplorerDx.Models.Payment
{
    /// <summary>
    /// Values of InAppPurchase.PurchaseState, as the store's purchase data gives them.
    /// </summary>
    public static class PurchaseState
    {
        /// <summary>購入済み</summary>
        public const int Completed = 0;
    }
}
