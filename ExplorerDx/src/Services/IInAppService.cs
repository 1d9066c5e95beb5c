/*
 * Declares an in-app purchase contract built around events. Callers initialize it with a product
 * ID and item type, then query inventory, purchase, restore or refund. Most methods return void,
 * and the events below cover success, error, cancellation and connection cases. Success events
 * carry no data; the error events carry a response code with SKU details or a SKU; a failed
 * validation carries the purchase together with its raw data and signature. Restoring is offered
 * both as a Task and as a plain call, and IsRestored exposes the restored state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ExplorerDx.Models.Payment;

namespace ExplorerDx.Services
{
	/// <summary>
	/// アプリ内課金サービスのインターフェースクラス
	/// </summary>
	public interface IInAppService
	{
		void Initialize(string productId, string itemType);

		bool IsConnected();

		void QueryInventory(string productId, string itemType);

		/// <summary>
		/// Purchasing also returns an error message through the ref argument.
		/// </summary>
		void PurchaseProduct(string productId, string itemType, ref string err);

		bool IsRestored { get; }

		Task RestoreProductsAsync(string itemType);

		void RestoreProducts(string itemType);

		void RefundProduct(string itemType);

		event OnQueryInventoryDelegate OnQueryInventory;

		event OnPurchaseProductDelegate OnPurchaseProduct;

		event OnRestoreProductsDelegate OnRestoreProducts;

		event OnQueryInventoryErrorDelegate OnQueryInventoryError;

		event OnPurchaseProductErrorDelegate OnPurchaseProductError;

		event OnRestoreProductsErrorDelegate OnRestoreProductsError;

		event OnUserCanceledDelegate OnUserCanceled;

		/// <summary>
		/// The event is spelled ProcesingError while its delegate type is ProcessingError, so
		/// subscribers must use the event's spelling.
		/// </summary>
		event OnInAppBillingProcessingErrorDelegate OnInAppBillingProcesingError;

		event OnInvalidOwnedItemsBundleReturnedDelegate OnInvalidOwnedItemsBundleReturned;

		event OnPurchaseFailedValidationDelegate OnPurchaseFailedValidation;

		event OnRestoreCompletedDelegate OnRestoreCompleted;

		event OnRestoreCancelledDelegate OnRestoreCancelled;

		event OnConnectedDelegate OnConnected;
	}

	/// <summary>
	/// Delegates for the events above: the parameterless ones mark completion, and the rest pass
	/// response codes, SKU data or purchase details.
	/// </summary>
	public delegate void OnQueryInventoryDelegate();

	public delegate void OnPurchaseProductDelegate();

	public delegate void OnRestoreProductsDelegate();

	/// <summary>
	/// skuDetails is a loosely typed string-keyed map, the same shape the restore error delegate
	/// uses.
	/// </summary>
	public delegate void OnQueryInventoryErrorDelegate(int responseCode, IDictionary<string, object> skuDetails);

	public delegate void OnPurchaseProductErrorDelegate(int responseCode, string sku);

	public delegate void OnRestoreProductsErrorDelegate(int responseCode, IDictionary<string, object> skuDetails);

	public delegate void OnUserCanceledDelegate();

	public delegate void OnInAppBillingProcessingErrorDelegate(string message);

	public delegate void OnInvalidOwnedItemsBundleReturnedDelegate(IDictionary<string, object> ownedItems);

	/// <summary>
	/// Passes the purchase model together with the raw purchase data and signature strings that
	/// failed validation.
	/// </summary>
	public delegate void OnPurchaseFailedValidationDelegate(InAppPurchase purchase, string purchaseData, string purchaseSignature);

	public delegate void OnRestoreCompletedDelegate();

	public delegate void OnRestoreCancelledDelegate();

	public delegate void OnConnectedDelegate();
}
