/*
 * A data contract that wraps a list of purchases. Purchases is its only serialized member and
 * starts as null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ExplorerDx.Models.Payment
{
    [DataContract]
    public class InAppPurchaseList
    {
        [DataMember]
        public List<InAppPurchase> Purchases{get; set; }

        public InAppPurchaseList()
        {
        }
    }
}
