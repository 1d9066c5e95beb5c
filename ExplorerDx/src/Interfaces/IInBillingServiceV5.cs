/*
 * Declares a billing client contract: initialization by product ID and item type, starting the
 * connection, a connected flag, product queries, a purchase check and disconnection.
 */
namespace ExplorerDx.Interfaces
{
    /// <summary>
    /// in-app billing service v5のインターフェースクラス
    /// </summary>
    public interface IInBillingServiceV5
    {
        void Initialize(string productId, string itemType);

		bool IsConnected
		{
			get;
		}

		void StartConnection();

		void QueryProductDetails();

		bool CanPurchase();

		void Disconnect();
	}
}
