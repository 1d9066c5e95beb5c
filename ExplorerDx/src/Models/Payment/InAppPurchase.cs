/*
 * A data contract for one purchase record. Only ProductId carries DataMember, so data-contract
 * serialization reads and writes that property alone and the others exist only in memory.
 */
using System;
using System.Runtime.Serialization;

namespace ExplorerDx.Models.Payment
{
    [DataContract]
    public class InAppPurchase
    {
        public string OrderId { get; set; }
        public bool AutoRenewing { get; set; }
        public string PackageName { get; set; }
        [DataMember]
        public string ProductId { get; set; }
        public DateTime PurchaseTime { get; set; }
        public int PurchaseState { get; set; }
        public string DeveloperPayload { get; set; }
        public string PurchaseToken { get; set; }
        
        public InAppPurchase()
        {
        }

    }
}
