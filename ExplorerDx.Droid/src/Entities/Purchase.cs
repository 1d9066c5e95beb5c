/*
 * Holds one purchase as read from the store's purchase JSON. Each property is bound to its JSON
 * key by attribute, so System.Text.Json fills it by those keys and not by the C# names; for
 * example, autoRenewing fills IsAutoRenewing.
 */
using System.Text.Json.Serialization;

namespace ExplorerDx.Droid.Entities
{
    /// <summary>
    /// A purchase as the store's purchase JSON gives it.
    /// </summary>
    public class Purchase
    {
        [JsonPropertyName("orderId")]
        public string OrderId { get; set; }

        [JsonPropertyName("packageName")]
        public string PackageName { get; set; }

        [JsonPropertyName("productId")]
        public string ProductId { get; set; }

        /// <summary>Milliseconds since 1970.</summary>
        [JsonPropertyName("purchaseTime")]
        public long PurchaseTime { get; set; }

        /// <summary>0 purchased, 1 canceled, 4 pending.</summary>
        [JsonPropertyName("purchaseState")]
        public int PurchaseState { get; set; }

        [JsonPropertyName("purchaseToken")]
        public string PurchaseToken { get; set; }

        [JsonPropertyName("developerPayload")]
        public string DeveloperPayload { get; set; }

        [JsonPropertyName("autoRenewing")]
        public bool IsAutoRenewing { get; set; }

        [JsonPropertyName("acknowledged")]
        public bool IsAcknowledged { get; set; }

        /// <summary>
        /// Excluded from the JSON in both directions, so a deserialized Purchase has a null
        /// Signature until the caller sets it.
        /// </summary>
        [JsonIgnore]
        public string Signature { get; set; }
    }
}
