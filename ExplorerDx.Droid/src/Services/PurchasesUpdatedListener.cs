/*
 * Receives the billing client's purchase results and finishes each bought item through the
 * InBillingServiceV5 it was built with: an "inapp" item is consumed, and any other item type is
 * acknowledged. A cancel by the user raises OnUserCanceled. Any other failure raises
 * OnPurchaseProductError with the numeric response code and an empty message.
 */
using System.Collections.Generic;
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using Android.BillingClient.Api;
using Object = Java.Lang.Object;

namespace ExplorerDx.Droid.Services;

/// <summary>
/// OnPurchasesUpdatedイベントの受信リスナー。
/// </summary>
public class PurchasesUpdatedListener : Object, IPurchasesUpdatedListener
{

    #region Private

    private InBillingServiceV5 _inBillingService;

    private string _itemType;

    #endregion

    /// <summary>
    /// ユーザーによる購入キャンセルイベント。
    /// </summary>
    public event OnUserCanceledDelegate OnUserCanceled;

    /// <summary>
    /// 商品の購入失敗イベント。
    /// </summary>
    public event OnPurchaseProductErrorDelegate OnPurchaseProductError;

    public PurchasesUpdatedListener(InBillingServiceV5 instance, string itemType)
    {
        _inBillingService = instance;
        _itemType = itemType;
    }

    /// <summary>
    /// 購入結果の受信。購入済みの定期購入は承認し、消費型アイテムは消費する。
    /// </summary>
    /// <param name="result">課金の結果。</param>
    /// <param name="purchases">購入したアイテム。</param>
    public void OnPurchasesUpdated(BillingResult result, IList<Purchase> purchases)
    {
        LogUtility.OutPutInfo("OnPurchasesUpdated ResponseCode : " + result.ResponseCode);

        if (result.ResponseCode == BillingResponseCode.Ok && purchases != null)
        {
            foreach (var purchase in purchases)
            {
                // Pending and other unfinished purchases are skipped, so only purchases in the
                // Purchased state are consumed or acknowledged.
                if (purchase.PurchaseState != PurchaseState.Purchased)
                {
                    continue;
                }

                if (_itemType == "inapp")
                {
                    _inBillingService.Consume(purchase.PurchaseToken);
                }
                else
                {
                    _inBillingService.AcknowledgePurchase(purchase.PurchaseToken);
                }
            }
        }
        else if (result.ResponseCode == BillingResponseCode.UserCancelled)
        {
            OnUserCanceled?.Invoke();
        }
        else
        {
            // An Ok result with a null purchase list also reaches this branch, so it raises the
            // error event with the Ok code.
            OnPurchaseProductError?.Invoke((int)result.ResponseCode, "");
        }
    }
}
