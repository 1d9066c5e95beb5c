/*
 * Adapts a Play Billing connection object, InBillingServiceV5, to the shared IInAppService
 * interface, registered with the Forms DependencyService. Initialize creates the connection,
 * starts it and forwards its purchase, cancel and purchase-error events; when the connection
 * reports connected, RestoreProducts runs. RestoreProducts blocks on the purchase query and
 * rebuilds App.Purchases from purchased items. It sets App.Settings.SubScriptionExpireDate to the
 * next yearly anniversary of a purchase and raises OnRestoreProducts and OnRestoreCompleted.
 * IsConnected and OnDestroy dereference the connection without a null check, so Initialize must
 * run first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.BillingClient.Api;
using Android.Runtime;
using SharedLibrary.Utility;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.InAppService))]
namespace ExplorerDx.Droid.Services
{
    public class InAppService : ExplorerDx.Services.IInAppService
    {
        public event ExplorerDx.Services.OnQueryInventoryDelegate OnQueryInventory;
        public event ExplorerDx.Services.OnPurchaseProductDelegate OnPurchaseProduct;
        public event ExplorerDx.Services.OnRestoreProductsDelegate OnRestoreProducts;
        public event ExplorerDx.Services.OnQueryInventoryErrorDelegate OnQueryInventoryError;
        public event ExplorerDx.Services.OnPurchaseProductErrorDelegate OnPurchaseProductError;
        public event ExplorerDx.Services.OnRestoreProductsErrorDelegate OnRestoreProductsError;
        public event ExplorerDx.Services.OnUserCanceledDelegate OnUserCanceled;
        public event ExplorerDx.Services.OnInAppBillingProcessingErrorDelegate OnInAppBillingProcesingError;
        public event ExplorerDx.Services.OnInvalidOwnedItemsBundleReturnedDelegate OnInvalidOwnedItemsBundleReturned;
        public event ExplorerDx.Services.OnPurchaseFailedValidationDelegate OnPurchaseFailedValidation;
        public event ExplorerDx.Services.OnRestoreCompletedDelegate OnRestoreCompleted;
        public event ExplorerDx.Services.OnRestoreCancelledDelegate OnRestoreCancelled;
        public event ExplorerDx.Services.OnConnectedDelegate OnConnected;
        /// <summary>
        /// Created lazily by Initialize and kept for the lifetime of the service.
        /// </summary>
        private InBillingServiceV5 _connection;
        /// <summary>
        /// True only after a restore found at least one purchased item; RestoreProducts resets it
        /// before each query.
        /// </summary>
        private bool _isRestored=false;
        public void Initialize(string productId, string itemType)
        {
            if (_connection==null)
            {
                _connection = new InBillingServiceV5();
            }
            // Handlers are attached only on this not-connected path, together with starting the
            // connection.
            if (!_connection.IsConnected)
            {
                _connection.Initialize(productId, itemType);
                _connection.StartConnection();
                _connection.OnPurchaseProduct += () =>
                {
                    if (OnPurchaseProduct!=null)
                    {
                        OnPurchaseProduct();
                    }
                }
                ;
                _connection.OnUserCanceled += () =>
                {
                    if (OnUserCanceled != null)
                    {
                        OnUserCanceled();
                    }
                }
                ;
                _connection.OnPurchaseProductError+= (responseCode,sku) =>
                {
                    if (OnPurchaseProductError != null)
                    {
                        OnPurchaseProductError(responseCode,sku);
                    }
                }
                ;
                // Once connected, purchases are restored using the item type from
                // Models.Common.ItemType, not the itemType passed to Initialize.
                _connection.OnConnected += () =>
                {
                    RestoreProducts(ExplorerDx.Models.Common.ItemType);
                }
                ;
            }
        }
        public bool IsConnected()
        {
            return _connection.IsConnected;
        }
        public async void QueryInventory(string productId, string itemType)
        {
            try
            {
                // Only raises OnQueryInventory; the connection is not queried, and an exception
                // from a handler is logged rather than thrown.
                if (OnQueryInventory != null) { OnQueryInventory(); }
            }
            catch (Exception er)
            {
                Library.Utility.LogUtility.OutPutError(er);
            }
        }
        public void PurchaseProduct(string productId, string itemType, ref string err)
        {
            try
            {
                // Purchase outcomes come back through the OnPurchaseProduct, OnUserCanceled and
                // OnPurchaseProductError handlers wired in Initialize; only a synchronous
                // exception lands in err.
                _connection.CanPurchase();
            }
            catch (Exception er)
            {
                err = er.Message;
                Library.Utility.LogUtility.OutPutError(er);
            }
        }
        public bool IsRestored
        {
            get { return _isRestored; }
        }
        public async Task RestoreProductsAsync(string itemType)
        {
            // Moves the blocking RestoreProducts onto a thread-pool thread, so awaiting callers
            // are not held by its .Result wait.
            var task1 = Task.Run(() =>
            {
                RestoreProducts(itemType);
            });
            await Task.WhenAll(task1);
        }
        public void RestoreProducts(string itemType)
        {
            // After a previously successful restore the list is cleared first, so old entries are
            // gone even if the query below fails.
            if (IsRestored)
            {
                App.Purchases.Clear();
            }
            //* inapp: 一度限りの商品購入. 当然ですがお金がかかります。ジェムなどの消費系アイテムはこちらを利用します。
            //* subs: 期限付きの商品購入。定期解約しない限りは買い切り商品と変わらず発生します。
            try
            {
                // Returning here also skips the restore events at the end, so subscribers are not
                // notified when Initialize has not run.
                if (_connection == null) { return; }
                _isRestored = false;
                // .Result blocks the current thread until the purchase query completes.
                var queryResult = _connection.GetQueryPurchases(itemType).Result;
                if (queryResult != null && queryResult.Result.ResponseCode == BillingResponseCode.Ok)
                {
                    // The list is rebuilt only for an Ok response; a null result or an error code
                    // leaves the purchases and the expiry date as they were.
                    App.Purchases.Clear();
                    var purchases = queryResult.Purchases;
                    if (purchases != null && purchases.Where(r => r.PurchaseState == PurchaseState.Purchased).Count()>0)
                    {
                        // PurchaseTime is milliseconds since the Unix epoch in UTC; for instance,
                        // 86,400,000 is exactly one day after this epoch.
                        var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        purchases.Where(r => r.PurchaseState == PurchaseState.Purchased).ToList().ForEach(purchasesResult =>
                        {
                            if (purchasesResult != null)
                            {
                                var obj = SerializeManager.GetObjectFromJson<ExplorerDx.Droid.Entities.Purchase>(purchasesResult.OriginalJson);
                                // for debug
                                Library.Utility.LogUtility.OutPutInfo(" ** RestoreProducts() " + Environment.NewLine +
                                        "    OrderId          : " + obj.OrderId + Environment.NewLine +
                                        "    PackageName      : " + obj.PackageName + Environment.NewLine +
                                        "    ProductId        : " + obj.ProductId + Environment.NewLine +
                                        "    PurchaseTime     : " + epoch.AddMilliseconds(obj.PurchaseTime).ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine +
                                        "    PurchaseState    : " + obj.PurchaseState.ToString() + Environment.NewLine +
                                        "    AutoRenewing     : " + obj.IsAutoRenewing.ToString() + Environment.NewLine +
                                        "    Acknowledged     : " + obj.IsAcknowledged.ToString()
                                       );
                                obj.Signature = purchasesResult.Signature;
                                // On the stored copy, the state is forced to 0. Time, token,
                                // signature and payload are then taken from the billing object
                                // rather than from the JSON.
                                obj.PurchaseState = 0;
                                obj.PurchaseTime = purchasesResult.PurchaseTime;
                                obj.PurchaseToken = purchasesResult.PurchaseToken;
                                obj.Signature = purchasesResult.Signature;
                                obj.DeveloperPayload = purchasesResult.DeveloperPayload;
                                var purchase = new ExplorerDx.Models.Payment.InAppPurchase
                                {
                                    OrderId = obj.OrderId,
                                    ProductId = obj.ProductId,
                                    PurchaseTime = epoch.AddMilliseconds(purchasesResult.PurchaseTime),
                                    PurchaseState = obj.PurchaseState,
                                    DeveloperPayload = obj.DeveloperPayload,
                                    PurchaseToken = obj.PurchaseToken
                                };
                                App.Purchases.Add(purchase);
                                // With several purchased items, each iteration overwrites the
                                // expiry date, so the last item processed decides it.
                                DateTime expiresDate = GetExpireDate(purchasesResult.PurchaseTime);
                                App.Settings.SubScriptionExpireDate = expiresDate.ToString("yyyy/MM/dd HH:mm:ss");
                                _isRestored = true;
                                Library.Utility.LogUtility.OutPutInfo(" ** RestoreProducts() PurchaseTime : " +purchasesResult.PurchaseTime.ToString());
                            }
                        });
                    }
                    else
                    {
                        // When items exist but none is in the Purchased state, only the first
                        // one's JSON is logged, with its purchase token removed.
                        if (purchases != null&&purchases.Count()>0 )
                        {
                            //まれに、PurchaseState == 0 の場合がある
                            if (purchases.Where(r => r.PurchaseState == PurchaseState.Purchased).Count() <=0)
                            {
                                var json = purchases.FirstOrDefault().OriginalJson;
                                Library.Utility.LogUtility.OutPutInfo(" ** RestoreProducts() OriginalJson : "+ 
                                    GetReplacePurchaseToken(json,purchases.FirstOrDefault()));
                            }
                        }
                        // With no purchased item, the stored expiry date is cleared.
                        App.Settings.SubScriptionExpireDate = string.Empty;
                        Library.Utility.LogUtility.OutPutInfo(" ** RestoreProducts() PurchaseTime is empty.");
                    }
                }
                else
                {
                    Library.Utility.LogUtility.OutPutInfo(" ** RestoreProducts() GetQueryPurchases Result is null.");
                }
                Library.Utility.LogUtility.OutPutInfo(" ** RestoreProducts() SubScriptionExpireDate : " + App.Settings.SubScriptionExpireDate);
            }
            catch (Exception er)
            {
                Library.Utility.LogUtility.OutPutError(er);
            }
            // Both events fire after success, after an empty result and after a caught exception;
            // only the null-connection return above skips them.
            if (OnRestoreProducts != null) { OnRestoreProducts(); }
            if (OnRestoreCompleted != null) { OnRestoreCompleted(); }
        }
        private string GetReplacePurchaseToken(string value , Purchase purchase)
        {
            if (purchase == null) { return value; }
            Library.Utility.LogUtility.OutPutInfo(" ** GetReplacePurchaseToken()");
            // Removes the exact text "purchaseToken":"<token>", including the trailing comma. If
            // the token field is the last one in the JSON, there is no comma and nothing is
            // removed.
            return value.Replace(string.Format("\"purchaseToken\":\"{0}\",", purchase.PurchaseToken), "");
        }
        public void RefundProduct(string itemType)
        {
        }
        public void OnDestroy()
        {
            Library.Utility.LogUtility.OutPutInfo(" ** OnDestroy()");
            _connection.Disconnect();
        }
        private DateTime GetExpireDate(Purchase purchase) { return GetExpireDate(purchase.PurchaseTime); }
        private DateTime GetExpireDate(double purchaseTime)
        {
            // The result is in UTC, and RestoreProducts stores it formatted without a zone marker.
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime backupDate = DateTime.UtcNow;  // リストアで有効な時
            DateTime purchaseDate = epoch.AddMilliseconds(purchaseTime);
            var retval = purchaseDate;
            DateTime chkDate = purchaseDate;
            // Checks the purchase date and its next six yearly anniversaries, seven dates in all,
            // and returns the first one at or after now. For example, a purchase 14 months ago
            // stops at i = 2, about 10 months ahead. If all seven dates are past, the original
            // purchase date is returned.
            for (int i = 0; i <= 6; i++)
            {
                // Each candidate is computed from the original purchase date, because purchaseDate
                // changes only at the break.
                chkDate = purchaseDate.AddYears(i);
                if (chkDate.CompareTo(backupDate) >= 0)
                {
                    purchaseDate = chkDate;
                    break;
                }
            }
            return purchaseDate;
        }
    }
}
