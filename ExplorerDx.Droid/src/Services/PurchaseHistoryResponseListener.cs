/*
 * Holds the purchase history list from the latest Ok response for
 * InBillingServiceV5.GetPurchaseHistoryRecords. The field stays null until such a response
 * arrives.
 */
using System.Collections.Generic;
using ExplorerDx.Library.Utility;
using Android.BillingClient.Api;
using Object = Java.Lang.Object;

namespace ExplorerDx.Droid.Services;

/// <summary>
/// OnPurchaseHistoryResponseイベントの受信リスナー。
/// </summary>
public class PurchaseHistoryResponseListener : Object, IPurchaseHistoryResponseListener
{

    #region Public

    /// <summary>
    /// 購入履歴のリスト。
    /// </summary>
    public IList<PurchaseHistoryRecord> PurchaseHistoryList;

    #endregion

    /// <summary>
    /// 過去の購入履歴イベント。
    /// </summary>
    /// <param name="result">課金の結果。</param>
    /// <param name="list">購入履歴のリスト。</param>
    public void OnPurchaseHistoryResponse(BillingResult result, IList<PurchaseHistoryRecord> list)
    {
        LogUtility.OutPutInfo("OnPurchaseHistoryResponse ResponseCode : " + result.ResponseCode);

        // A non-Ok code or a null list keeps the history stored earlier instead of clearing it.
        if (result.ResponseCode == BillingResponseCode.Ok && list != null) PurchaseHistoryList = list;
    }
}
