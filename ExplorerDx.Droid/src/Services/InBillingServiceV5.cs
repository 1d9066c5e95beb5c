/*
 * Wraps the Google Play Billing client for a single product. Initialize stores the product id and
 * type and builds the client with a purchases-updated listener, StartConnection connects it, and
 * BillingClientStateListener then calls SetConnected and the two query methods once setup
 * succeeds. Query results arrive asynchronously in listener objects held in fields, and
 * CanPurchase and GetPurchaseHistoryRecords read those fields later, so they depend on the queries
 * having completed. Every operation first checks IsConnected and returns false, null or nothing
 * when it fails, and exceptions are logged rather than thrown. Outcomes reach callers through this
 * class's events, which re-raise the per-call listeners' events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.BillingClient.Api;
using Android.Content;

using Java.Lang;

using Xamarin.Forms.Internals;

using ExplorerDx.Droid.Models;
using ExplorerDx.Interfaces;
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;
using Object = Java.Lang.Object;

#nullable disable
namespace ExplorerDx.Droid.Services
{
  public class InBillingServiceV5 : IInBillingServiceV5
  {
	private BillingClient _billingClient;
	private BillingClientStateListener _stateListener;
	private ProductDetailsResponseListener _productDetailsListener;
	private PurchaseHistoryResponseListener _purchaseHistoryListener;
	/// <summary>
	/// These hold the product id and type given to Initialize. StartConnection reuses them to
	/// rebuild the client after Disconnect has cleared it, and it returns without connecting while
	/// either is empty.
	/// </summary>
	private string _productId = string.Empty;
	private string _itemType = string.Empty;
	/// <summary>
	/// This flag is set only through SetConnected by the state listener. IsConnected also requires
	/// a non-null client that reports IsReady.
	/// </summary>
	private bool _connected;

	/// <summary>
	/// The property is static, so it applies to every instance. When set, CanPurchase adds its
	/// account and profile ids to the billing flow parameters.
	/// </summary>
	public static AccountIdentifiers AccountIdentifiers { get; set; }

	public event OnPurchaseProductDelegate OnPurchaseProduct;

	public event OnUserCanceledDelegate OnUserCanceled;

	public event OnPurchaseProductErrorDelegate OnPurchaseProductError;

	public event OnConnectedDelegate OnConnected;

	public void SetConnected(bool isConnected)
	{
	  this._connected = isConnected;
	  // OnConnected fires only on a change to connected, never on a disconnect, but the flag is
	  // stored in both cases.
	  if (this.OnConnected == null || !isConnected)
		return;
	  this.OnConnected();
	}

	public bool IsConnected
	{
	  get => this._billingClient != null && this._billingClient.IsReady && this._connected;
	}

	public void Initialize(string productId, string itemType)
	{
	  try
	  {
		this._productId = productId;
		this._itemType = itemType;
		Android.App.Activity mainActivity = Forms.MainActivity;
		// The purchases-updated listener receives this service and the item type. Its cancel and
		// error events are forwarded to this class's events, which are read when raised, so
		// subscribers added later are still reached.
		PurchasesUpdatedListener listener = new PurchasesUpdatedListener(this, this._itemType);
		listener.OnUserCanceled += (OnUserCanceledDelegate) (() =>
		{
		  if (this.OnUserCanceled == null)
			return;
		  this.OnUserCanceled();
		});
		listener.OnPurchaseProductError += (OnPurchaseProductErrorDelegate) ((responseCode, sku) =>
		{
		  if (this.OnPurchaseProductError == null)
			return;
		  this.OnPurchaseProductError(responseCode, sku);
		});
		// The client is built against Forms.MainActivity with pending purchases enabled. Any
		// exception is logged and leaves _billingClient as it was.
		this._billingClient = BillingClient.NewBuilder((Context) mainActivity).EnablePendingPurchases().SetListener((IPurchasesUpdatedListener) listener).Build();
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	}

	public void StartConnection()
	{
	  try
	  {
		if (this._billingClient == null)
		{
		  if (!string.IsNullOrEmpty(this._productId) && !string.IsNullOrEmpty(this._itemType))
		  {
			this.Initialize(this._productId, this._itemType);
		  }
		  else
		  {
			return;
		  }
		}
		// A new state listener is created for each connection attempt, and the outcome is reported
		// later through its callbacks, not by this method.
		this._stateListener = new BillingClientStateListener(this);
		this._billingClient.StartConnection((IBillingClientStateListener) this._stateListener);
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	}

	public void QueryProductDetails()
	{
	  try
	  {
		if (!this.IsConnected)
		  return;
		// Only the one stored product is queried. The response lands in _productDetailsListener,
		// which is replaced here, so earlier results are dropped.
		List<QueryProductDetailsParams.Product> products = new List<QueryProductDetailsParams.Product>();
		products.Add(QueryProductDetailsParams.Product.NewBuilder().SetProductId(this._productId).SetProductType(this._itemType).Build());
		QueryProductDetailsParams queryProductDetailsParams = QueryProductDetailsParams.NewBuilder().SetProductList((IList<QueryProductDetailsParams.Product>) products).Build();
		this._productDetailsListener = new ProductDetailsResponseListener();
		this._billingClient.QueryProductDetails(queryProductDetailsParams, (IProductDetailsResponseListener) this._productDetailsListener);
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	}

	public bool CanPurchase()
	{
	  try
	  {
		if (!this.IsConnected)
		  return false;
		// This reads the first product from the last details response. If no Ok response has
		// arrived yet, the listener or its list is null, so the exception is logged and false is
		// returned.
		ProductDetails productDetails = this._productDetailsListener.ProductDetailsList.FirstOrDefault<ProductDetails>();
		return this.CanPurchase(productDetails);
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	  return false;
	}

	public bool CanPurchase(ProductDetails productDetails)
	{
	  try
	  {
		if (!this.IsConnected)
		  return false;
		Android.App.Activity mainActivity = Forms.MainActivity;
		// The offer token comes from the first subscription offer. If the product has no
		// subscription offer details, this access throws and the method returns false.
		string offerToken = productDetails.GetSubscriptionOfferDetails().FirstOrDefault<ProductDetails.SubscriptionOfferDetails>().OfferToken;
		List<BillingFlowParams.ProductDetailsParams> progressDetailsParamsList = new List<BillingFlowParams.ProductDetailsParams>();
		BillingFlowParams.ProductDetailsParams productDetailsParams = BillingFlowParams.ProductDetailsParams.NewBuilder().SetProductDetails(productDetails).SetOfferToken(offerToken).Build();
		progressDetailsParamsList.Add(productDetailsParams);
		BillingFlowParams.Builder builder = BillingFlowParams.NewBuilder().SetProductDetailsParamsList((IList<BillingFlowParams.ProductDetailsParams>) progressDetailsParamsList);
		if (InBillingServiceV5.AccountIdentifiers != null)
		{
		  builder = builder.SetObfuscatedAccountId(InBillingServiceV5.AccountIdentifiers.ObfuscatedAccountId).SetObfuscatedProfileId(InBillingServiceV5.AccountIdentifiers.ObfuscatedProfileId);
		  LogUtility.OutPutInfo(" ** CanPurchase Set AccountIdentifiers.");
		}
		BillingFlowParams bp = builder.Build();
		// The return value says only whether the billing flow launched with an Ok code. The
		// purchase outcome itself arrives later through the purchases-updated listener.
		return this._billingClient.LaunchBillingFlow((Activity) mainActivity, bp).ResponseCode == BillingResponseCode.Ok;
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	  return false;
	}

	public void Consume(string purchaseToken)
	{
	  try
	  {
		if (!this.IsConnected)
		  return;
		ConsumeParams consumeParams = ConsumeParams.NewBuilder().SetPurchaseToken(purchaseToken).Build();
		// Each consume gets its own response listener, whose success event is forwarded to
		// OnPurchaseProduct.
		ConsumeResponseListener listener = new ConsumeResponseListener();
		listener.OnPurchaseProduct += (OnPurchaseProductDelegate) (() =>
		{
		  if (this.OnPurchaseProduct == null)
			return;
		  this.OnPurchaseProduct();
		});
		this._billingClient.Consume(consumeParams, (IConsumeResponseListener) listener);
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	}

	public void AcknowledgePurchase(string purchaseToken)
	{
	  try
	  {
		if (!this.IsConnected)
		  return;
		AcknowledgePurchaseParams acknowledgePurchaseParams = AcknowledgePurchaseParams.NewBuilder().SetPurchaseToken(purchaseToken).Build();
		// As with consuming, acknowledging reports success through OnPurchaseProduct via a fresh
		// per-call listener.
		AcknowledgePurchaseResponseListener listener = new AcknowledgePurchaseResponseListener();
		listener.OnPurchaseProduct += (OnPurchaseProductDelegate) (() =>
		{
		  if (this.OnPurchaseProduct == null)
			return;
		  this.OnPurchaseProduct();
		});
		this._billingClient.AcknowledgePurchase(acknowledgePurchaseParams, (IAcknowledgePurchaseResponseListener) listener);
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	}

	public System.Threading.Tasks.Task<QueryPurchasesResult> GetQueryPurchases(string itemType)
	{
	  try
	  {
		// When not connected, or after an exception, the method returns a null task rather than a
		// faulted one, so callers must check for null before awaiting.
		if (!this.IsConnected)
		  return (System.Threading.Tasks.Task<QueryPurchasesResult>) null;
		QueryPurchasesParams queryPurchasesParams = QueryPurchasesParams.NewBuilder().SetProductType(itemType).Build();
		return this._billingClient.QueryPurchasesAsync(queryPurchasesParams);
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	  return (System.Threading.Tasks.Task<QueryPurchasesResult>) null;
	}

	public void QueryPurchaseHistory()
	{
	  try
	  {
		if (!this.IsConnected)
		  return;
		// The listener is replaced on every query. GetPurchaseHistoryRecords returns the list
		// stored by the latest Ok response, or null until one arrives.
		this._purchaseHistoryListener = new PurchaseHistoryResponseListener();
		// History is queried for the stored item type, unlike GetQueryPurchases, which takes the
		// type from its caller.
		QueryPurchaseHistoryParams purchaseHistoryParams = QueryPurchaseHistoryParams.NewBuilder().SetProductType(this._itemType).Build();
		this._billingClient.QueryPurchaseHistory(purchaseHistoryParams, (IPurchaseHistoryResponseListener) this._purchaseHistoryListener);
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	}

	public IList<PurchaseHistoryRecord> GetPurchaseHistoryRecords()
	{
	  try
	  {
		return !this.IsConnected ? (IList<PurchaseHistoryRecord>) null : this._purchaseHistoryListener.PurchaseHistoryList;
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	  return (IList<PurchaseHistoryRecord>) null;
	}

	public void Disconnect()
	{
	  try
	  {
		// Disconnect acts only while connected. Afterwards the client is null, so IsConnected is
		// false and the next StartConnection rebuilds the client from the stored product id and
		// type.
		if (!this.IsConnected)
		  return;
		if (this._billingClient != null)
		{
		  this._billingClient.EndConnection();
		  this._billingClient.Dispose();
		  this._billingClient = (BillingClient) null;
		}
	  }
	  catch (Exception ex)
	  {
		LogUtility.OutPutError(ex);
	  }
	}
  }
}
