/*
 * A plain data holder for one in-app product: id, type, price text and amount, currency code,
 * icon, title and description. It has no behaviour.
 */
using System;

namespace ExplorerDx.Models.Payment
{
    public class InAppProduct
    {
        public string ProductId { get; set; }
        public string Type { get; set; }
        public string Price { get; set; }
        public string IconSource { get; set; }
        public int PriceAmountMicros { get; set; }
        public string PriceCurrencyCode { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public InAppProduct()
        { 

        }

    }
}
