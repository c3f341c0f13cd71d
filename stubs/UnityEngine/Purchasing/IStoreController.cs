// Stand-in for UnityEngine.Purchasing.IStoreController (Unity IAP): the initialised store.
namespace UnityEngine.Purchasing
{
    /// <summary>The initialised store.</summary>
    public interface IStoreController
    {
        /// <summary>Tells the store that a pending purchase has been delivered, so it is finished.</summary>
        void ConfirmPendingPurchase(Product product);
    }
}
