/*
 * Receives the billing client's acknowledge result for one purchase and turns it into the app's
 * own events. An Ok response code raises OnPurchaseProduct, and any other code raises
 * OnPurchaseProductError with the code as an int and an empty string.
 * InBillingServiceV5.AcknowledgePurchase creates one listener per call and subscribes to its
 * success event.
 */
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using Object = Java.Lang.Object;

namespace ExplorerDx.Droid.Services;

/// <summary>
/// OnAcknowledgePurchaseResponseイベントの受信リスナー。
/// </summary>
public class AcknowledgePurchaseResponseListener : Object, global::Android.BillingClient.Api.IAcknowledgePurchaseResponseListener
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
    /// 課金アイテムの承認完了イベント。
    /// </summary>
    /// <param name="result">課金の結果。</param>
    public void OnAcknowledgePurchaseResponse(global::Android.BillingClient.Api.BillingResult result)
    {
        LogUtility.OutPutInfo("OnAcknowledgePurchaseResponse ResponseCode : " + result.ResponseCode);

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
