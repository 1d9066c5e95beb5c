/*
 * Watches the billing client's connection and drives InBillingServiceV5 from it. A successful
 * setup marks the service connected and then starts the product-details and purchase-history
 * queries, while a disconnect only clears the connected flag. Both callbacks leave the service
 * alone when the listener was built with the parameterless constructor.
 */
using ExplorerDx.Library.Utility;
using Object = Java.Lang.Object;
using Android.BillingClient.Api;

namespace ExplorerDx.Droid.Services;

/// <summary>
/// BillingClientの状態を監視するリスナー。
/// </summary>
public class BillingClientStateListener : Object, IBillingClientStateListener
{

    #region Private

    /// <summary>
    /// 課金サービスのインスタンス。
    /// </summary>
    private InBillingServiceV5 _inBillingService;

    #endregion

    /// <summary>
    /// BillingClientStateListener クラスの初期化。
    /// </summary>
    public BillingClientStateListener()
    {
    }

    /// <summary>
    /// BillingClientStateListener クラスの初期化。
    /// </summary>
    /// <param name="instance">課金サービスのインスタンス。</param>
    public BillingClientStateListener(InBillingServiceV5 instance)
    {
        _inBillingService = instance;
    }

    /// <summary>
    /// BillingClientがGoogle aPIに接続した時に発生するイベント。
    /// </summary>
    /// <param name="result">課金の結果。</param>
    public void OnBillingSetupFinished(BillingResult result)
    {
        LogUtility.OutPutInfo("OnBillingSetupFinished ResponseCode : " + result.ResponseCode);

        // SetConnected(true) must come first because both queries return early while IsConnected
        // is false. A non-Ok setup changes nothing on the service.
        if (result.ResponseCode == BillingResponseCode.Ok && _inBillingService != null)
        {
            _inBillingService.SetConnected(true);
            _inBillingService.QueryProductDetails();
            _inBillingService.QueryPurchaseHistory();
        }
    }

    /// <summary>
    /// BillingClientがGoogle aPIに切断した時に発生するイベント。
    /// </summary>
    public void OnBillingServiceDisconnected()
    {
        LogUtility.OutPutInfo("OnBillingServiceDisconnected");

        if (_inBillingService != null)
        {
            _inBillingService.SetConnected(false);
        }
    }
}
