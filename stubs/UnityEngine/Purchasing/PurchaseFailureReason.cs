// Stand-in for UnityEngine.Purchasing.PurchaseFailureReason (Unity IAP): why a purchase failed.
namespace UnityEngine.Purchasing
{
    /// <summary>Why a purchase failed.</summary>
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        DuplicateTransaction,
        Unknown
    }
}
