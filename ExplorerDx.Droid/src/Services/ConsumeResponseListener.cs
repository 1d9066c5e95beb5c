/*
 * Receives the billing client's consume result and maps it to the app's events. An Ok response
 * code raises OnPurchaseProduct, and any other code raises OnPurchaseProductError with the numeric
 * code and an empty string. InBillingServiceV5.Consume creates a new listener for each call and
 * subscribes to its success event.
 */
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using Object = Java.Lang.Object;

namespace ExplorerDx.Droid.Services;

/// <summary>
/// OnConsumeResponseイベントの受信リスナー。
/// </summary>
public class ConsumeResponseListener : Object, global::Android.BillingClient.Api.IConsumeResponseListener
{

    /// <summary>
    /// 課金アイテムの購入完了イベント。
    /// </summary>
    public event OnPurchaseProductDelegate OnPurchaseProduct;

    /// <summary>
    /// 商品の購入失敗イベント。
    /// </summary>
    public event OnPurchaseProductErrorDelegate OnPurchaseProductError;

    /// <summary>
    /// 課金アイテムの消費完了イベント。
    /// </summary>
    /// <param name="result">課金の結果。</param>
    /// <param name="purchaseToken">トークン。</param>
    public void OnConsumeResponse(global::Android.BillingClient.Api.BillingResult result, string purchaseToken)
    {
        LogUtility.OutPutInfo("OnConsumeResponse ResponseCode : " + result.ResponseCode);

        if (result.ResponseCode == global::Android.BillingClient.Api.BillingResponseCode.Ok)
        {
            OnPurchaseProduct?.Invoke();
        }
        else
        {
            OnPurchaseProductError?.Invoke((int)result.ResponseCode, "");
        }
    }
}
