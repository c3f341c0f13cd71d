// Stand-in for UnityEngine.Purchasing.IAPListener (Unity IAP, codeless): a component whose events report the results of purchases.
using System;
using UnityEngine.Events;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// While enabled, receives the result of every purchase through onPurchaseComplete or
    /// onPurchaseFailed. A completed purchase stays pending until it is confirmed, unless consumePurchase.
    /// </summary>
    public class IAPListener : MonoBehaviour
    {
        /// <summary>The event of a completed purchase.</summary>
        [Serializable]
        public class OnPurchaseCompletedEvent : UnityEvent<Product>
        {
        }

        /// <summary>The event of a failed purchase.</summary>
        [Serializable]
        public class OnPurchaseFailedEvent : UnityEvent<Product, PurchaseFailureReason>
        {
        }

        public bool consumePurchase = true;

        public OnPurchaseCompletedEvent onPurchaseComplete = new OnPurchaseCompletedEvent();

        public OnPurchaseFailedEvent onPurchaseFailed = new OnPurchaseFailedEvent();

        private void OnEnable()
        {
            CodelessIAPStoreListener.Instance.AddListener(this);
        }

        private void OnDisable()
        {
            CodelessIAPStoreListener.Instance.RemoveListener(this);
        }

        /// <summary>Results of purchases started on an earlier frame are reported now.</summary>
        private void Update()
        {
            CodelessIAPStoreListener.Instance.DeliverResults();
        }
    }
}
