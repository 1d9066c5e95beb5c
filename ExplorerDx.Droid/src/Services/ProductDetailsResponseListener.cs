/*
 * Keeps the product details from the latest Ok response for InBillingServiceV5.CanPurchase to
 * read, logging each entry. Non-Ok responses leave the previous list in place, and the list is
 * null until the first success.
 */
using System.Collections.Generic;
using Xamarin.Forms.Internals;
using ExplorerDx.Library.Utility;
using Android.BillingClient.Api;
using Object = Java.Lang.Object;

namespace ExplorerDx.Droid.Services;

/// <summary>
/// OnProductDetailsResponseイベントの受信リスナー。
/// </summary>
public class ProductDetailsResponseListener : Object, global::Android.BillingClient.Api.IProductDetailsResponseListener
{

    #region Public

    /// <summary>
    /// 商品情報のリスト。
    /// </summary>
    public IList<ProductDetails> ProductDetailsList;

    #endregion

    /// <summary>
    /// 商品情報の取得イベント。
    /// </summary>
    /// <param name="result">課金の結果。</param>
    /// <param name="list">商品情報のリスト。</param>
    public void OnProductDetailsResponse(BillingResult result, IList<ProductDetails> list)
    {
        LogUtility.OutPutInfo("OnProductDetailsResponse ResponseCode : " + result.ResponseCode);

        if (result.ResponseCode == BillingResponseCode.Ok)
        {
            list.ForEach(r => LogUtility.OutPutInfo("OnProductDetailsResponse ProductDetails : " + r));
            // The field is replaced, not merged, so it reflects only the most recent Ok response.
            ProductDetailsList = list;
        }
    }
}
