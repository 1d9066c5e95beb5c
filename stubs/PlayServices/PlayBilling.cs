// Stand-in for Play Billing (Android.BillingClient.Api). It connects, knows the products asked
// for, and holds no purchase: a purchase flow ends with the user closing the sheet. Only a test's
// own call to HoldPurchase gives it one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.BillingClient.Api
{
    public enum BillingResponseCode
    {
        ServiceDisconnected = -1,
        Ok = 0,
        UserCancelled = 1,
        ServiceUnavailable = 2,
        BillingUnavailable = 3,
        ItemUnavailable = 4,
        DeveloperError = 5,
        Error = 6,
        ItemAlreadyOwned = 7,
        ItemNotOwned = 8,
    }

    public enum PurchaseState
    {
        UnspecifiedState = 0,
        Purchased = 1,
        Pending = 2,
    }

    public class BillingResult : Java.Lang.Object
    {
        internal BillingResult(BillingResponseCode code)
        {
            ResponseCode = code;
        }

        public BillingResponseCode ResponseCode { get; }
    }

    public class AccountIdentifiers : Java.Lang.Object
    {
        public string ObfuscatedAccountId { get; internal set; }
        public string ObfuscatedProfileId { get; internal set; }
    }

    /// <summary>A purchase as Play gives it: its JSON and signature.</summary>
    public class Purchase : Java.Lang.Object
    {
        private readonly JsonElement json;

        public Purchase(string jsonPurchaseInfo, string signature)
        {
            OriginalJson = jsonPurchaseInfo;
            Signature = signature;
            json = JsonDocument.Parse(jsonPurchaseInfo).RootElement;
        }

        public string OriginalJson { get; }
        public string Signature { get; }

        private string Text(string name) => json.TryGetProperty(name, out var v) ? v.GetString() : null;

        public string PurchaseToken => Text("purchaseToken") ?? Text("token");
        public string DeveloperPayload => Text("developerPayload") ?? string.Empty;
        public long PurchaseTime => json.TryGetProperty("purchaseTime", out var v) ? v.GetInt64() : 0;

        /// <summary>The JSON says 0 for purchased and 4 for pending.</summary>
        public PurchaseState PurchaseState => (json.TryGetProperty("purchaseState", out var v) ? v.GetInt32() : 1) switch
        {
            0 => PurchaseState.Purchased,
            4 => PurchaseState.Pending,
            _ => PurchaseState.UnspecifiedState,
        };

        internal string ProductType => json.TryGetProperty("autoRenewing", out _) ? "subs" : "inapp";
    }

    public class PurchaseHistoryRecord : Java.Lang.Object
    {
        internal PurchaseHistoryRecord(Purchase purchase)
        {
            OriginalJson = purchase.OriginalJson;
        }

        public string OriginalJson { get; }
    }

    public class ProductDetails : Java.Lang.Object
    {
        private readonly string productType;

        internal ProductDetails(string productId, string productType)
        {
            ProductId = productId;
            this.productType = productType;
        }

        public string ProductId { get; }

        /// <summary>
        /// Subscription products get one made-up offer whose token is the product id followed by
        /// ":offer", and in-app products get null. Play Billing returns the offers set up for the
        /// product in the Play Console.
        /// </summary>
        public IList<SubscriptionOfferDetails> GetSubscriptionOfferDetails() =>
            productType == "subs" ? new List<SubscriptionOfferDetails> { new SubscriptionOfferDetails(ProductId + ":offer") } : null;

        public override string ToString() => $"ProductDetails{{productId={ProductId}, type={productType}}}";

        public class SubscriptionOfferDetails : Java.Lang.Object
        {
            internal SubscriptionOfferDetails(string token)
            {
                OfferToken = token;
            }

            public string OfferToken { get; }
        }
    }

    public class QueryPurchasesResult : Java.Lang.Object
    {
        internal QueryPurchasesResult(BillingResult result, IList<Purchase> purchases)
        {
            Result = result;
            Purchases = purchases;
        }

        public BillingResult Result { get; }
        public IList<Purchase> Purchases { get; }
    }

    public interface IBillingClientStateListener : IJavaObject
    {
        void OnBillingServiceDisconnected();
        void OnBillingSetupFinished(BillingResult result);
    }

    public interface IPurchasesUpdatedListener : IJavaObject
    {
        void OnPurchasesUpdated(BillingResult result, IList<Purchase> purchases);
    }

    public interface IProductDetailsResponseListener : IJavaObject
    {
        void OnProductDetailsResponse(BillingResult result, IList<ProductDetails> productDetailsList);
    }

    public interface IPurchaseHistoryResponseListener : IJavaObject
    {
        void OnPurchaseHistoryResponse(BillingResult result, IList<PurchaseHistoryRecord> purchaseHistoryRecordList);
    }

    public interface IAcknowledgePurchaseResponseListener : IJavaObject
    {
        void OnAcknowledgePurchaseResponse(BillingResult result);
    }

    public interface IConsumeResponseListener : IJavaObject
    {
        void OnConsumeResponse(BillingResult result, string purchaseToken);
    }

    public class AcknowledgePurchaseParams : Java.Lang.Object
    {
        internal string PurchaseToken;

        public static Builder NewBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            private readonly AcknowledgePurchaseParams p = new AcknowledgePurchaseParams();
            public Builder SetPurchaseToken(string token) { p.PurchaseToken = token; return this; }
            public AcknowledgePurchaseParams Build() => p;
        }
    }

    public class ConsumeParams : Java.Lang.Object
    {
        internal string PurchaseToken;

        public static Builder NewBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            private readonly ConsumeParams p = new ConsumeParams();
            public Builder SetPurchaseToken(string token) { p.PurchaseToken = token; return this; }
            public ConsumeParams Build() => p;
        }
    }

    public class BillingFlowParams : Java.Lang.Object
    {
        internal IList<ProductDetailsParams> Products;

        public static Builder NewBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            private readonly BillingFlowParams p = new BillingFlowParams();
            public Builder SetProductDetailsParamsList(IList<ProductDetailsParams> list) { p.Products = list; return this; }
            public Builder SetObfuscatedAccountId(string id) => this;
            public Builder SetObfuscatedProfileId(string id) => this;
            public BillingFlowParams Build() => p;
        }

        public class ProductDetailsParams : Java.Lang.Object
        {
            internal ProductDetails Details;

            public static Builder NewBuilder() => new Builder();

            public class Builder : Java.Lang.Object
            {
                private readonly ProductDetailsParams p = new ProductDetailsParams();
                public Builder SetProductDetails(ProductDetails details) { p.Details = details; return this; }
                /// <summary>
                /// The offer token is ignored here, so any token or none is accepted. Play Billing
                /// uses it to pick the subscription offer that is bought.
                /// </summary>
                public Builder SetOfferToken(string token) => this;
                public ProductDetailsParams Build() => p;
            }
        }
    }

    public class QueryProductDetailsParams : Java.Lang.Object
    {
        internal IList<Product> Products;

        public static Builder NewBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            private readonly QueryProductDetailsParams p = new QueryProductDetailsParams();
            public Builder SetProductList(IList<Product> list) { p.Products = list; return this; }
            public QueryProductDetailsParams Build() => p;
        }

        public class Product : Java.Lang.Object
        {
            internal string ProductId;
            internal string ProductType;

            public static Builder NewBuilder() => new Builder();

            public class Builder : Java.Lang.Object
            {
                private readonly Product p = new Product();
                public Builder SetProductId(string id) { p.ProductId = id; return this; }
                public Builder SetProductType(string type) { p.ProductType = type; return this; }
                public Product Build() => p;
            }
        }
    }

    public class QueryPurchasesParams : Java.Lang.Object
    {
        internal string ProductType;

        public static Builder NewBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            private readonly QueryPurchasesParams p = new QueryPurchasesParams();
            public Builder SetProductType(string type) { p.ProductType = type; return this; }
            public QueryPurchasesParams Build() => p;
        }
    }

    public class QueryPurchaseHistoryParams : Java.Lang.Object
    {
        internal string ProductType;

        public static Builder NewBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            private readonly QueryPurchaseHistoryParams p = new QueryPurchaseHistoryParams();
            public Builder SetProductType(string type) { p.ProductType = type; return this; }
            public QueryPurchaseHistoryParams Build() => p;
        }
    }

    public class BillingClient : Java.Lang.Object
    {
        private static readonly List<Purchase> Held = new List<Purchase>();
        private IPurchasesUpdatedListener listener;

        /// <summary>For a test's own use only: the account owns this purchase from now on.</summary>
        public static void HoldPurchase(Purchase purchase)
        {
            lock (Held) Held.Add(purchase);
        }

        /// <summary>For a test's own use only: the account owns nothing.</summary>
        public static void ClearPurchases()
        {
            lock (Held) Held.Clear();
        }

        private static List<Purchase> Owned(string productType)
        {
            lock (Held) return Held.Where(p => p.ProductType == productType).ToList();
        }

        public bool IsReady { get; private set; }

        public static Builder NewBuilder(Context context) => new Builder();

        public class Builder : Java.Lang.Object
        {
            private readonly BillingClient client = new BillingClient();
            public Builder EnablePendingPurchases() => this;
            public Builder SetListener(IPurchasesUpdatedListener listener) { client.listener = listener; return this; }
            public BillingClient Build() => client;
        }

        private static BillingResult Ok => new BillingResult(BillingResponseCode.Ok);

        public void StartConnection(IBillingClientStateListener listener)
        {
            // The client is ready at once and setup always reports Ok. Play Billing first connects
            // to the Play Store service and can report a failure or a disconnect.
            IsReady = true;
            ActivityThread.Post(() => listener.OnBillingSetupFinished(Ok));
        }

        public void EndConnection() => IsReady = false;

        public void QueryProductDetails(QueryProductDetailsParams @params, IProductDetailsResponseListener listener)
        {
            // A details object is made for every product asked for, whether or not the product
            // exists. Play Billing answers only with the products it knows.
            var details = @params.Products.Select(p => new ProductDetails(p.ProductId, p.ProductType)).ToList();
            ActivityThread.Post(() => listener.OnProductDetailsResponse(Ok, details));
        }

        /// <summary>The sheet opens and the user closes it: no purchase.</summary>
        public BillingResult LaunchBillingFlow(Activity activity, BillingFlowParams @params)
        {
            var l = listener;
            ActivityThread.Post(() => l?.OnPurchasesUpdated(new BillingResult(BillingResponseCode.UserCancelled), null));
            return Ok;
        }

        public Task<QueryPurchasesResult> QueryPurchasesAsync(QueryPurchasesParams @params) =>
            Task.Run(() => new QueryPurchasesResult(Ok, Owned(@params.ProductType)));

        public void QueryPurchaseHistory(QueryPurchaseHistoryParams @params, IPurchaseHistoryResponseListener listener)
        {
            var records = Owned(@params.ProductType).Select(p => new PurchaseHistoryRecord(p)).ToList();
            ActivityThread.Post(() => listener.OnPurchaseHistoryResponse(Ok, records));
        }

        public void AcknowledgePurchase(AcknowledgePurchaseParams @params, IAcknowledgePurchaseResponseListener listener)
        {
            // Any token is answered with Ok and nothing records the acknowledgement. In Play
            // Billing the purchase then reports itself as acknowledged.
            ActivityThread.Post(() => listener.OnAcknowledgePurchaseResponse(Ok));
        }

        public void Consume(ConsumeParams @params, IConsumeResponseListener listener)
        {
            // Any token is consumed with Ok and the purchase stays among the held ones, so later
            // queries still return it. In Play Billing a consumed purchase is no longer owned and
            // can be bought again.
            ActivityThread.Post(() => listener.OnConsumeResponse(Ok, @params.PurchaseToken));
        }
    }
}
