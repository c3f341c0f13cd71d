// Stand-in for UnityEngine.Purchasing.CodelessIAPStoreListener (Unity IAP, codeless): the store answers unpaid, so
// a purchase fails; only a test's own call (ApproveNextPurchase) lets the next purchase complete.
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// The store of the codeless IAP. There is no billing service here: every purchase fails with
    /// PaymentDeclined, reported to the enabled IAPListeners on the next frame. A completed purchase
    /// (after ApproveNextPurchase) stays pending until ConfirmPendingPurchase, unless a listener consumes it.
    /// </summary>
    public class CodelessIAPStoreListener
    {
        private class Store : IStoreController
        {
            internal readonly List<Product> pending = new List<Product>();

            public void ConfirmPendingPurchase(Product product)
            {
                pending.Remove(product);
            }
        }

        private class Result
        {
            internal int frame;
            internal Product product;
            internal bool completed;
        }

        private static CodelessIAPStoreListener s_Instance;

        static CodelessIAPStoreListener()
        {
            Host.Resetting += () => s_Instance = null;
        }

        private readonly Store m_Controller = new Store();
        private readonly List<IAPListener> m_Listeners = new List<IAPListener>();
        private readonly List<Result> m_Results = new List<Result>();
        private string m_ApprovedPayload;

        public static CodelessIAPStoreListener Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new CodelessIAPStoreListener();
                }
                return s_Instance;
            }
        }

        public IStoreController StoreController
        {
            get { return m_Controller; }
        }

        /// <summary>
        /// Stand-in only (not Unity API; nothing in the game calls it): the next purchase completes with a
        /// receipt whose Payload is the given text (for a Google Play purchase, the JSON {"json", "signature"}).
        /// </summary>
        public static void ApproveNextPurchase(string receiptPayloadJson)
        {
            Instance.m_ApprovedPayload = receiptPayloadJson;
        }

        /// <summary>Starts buying the product; its result is reported on the next frame.</summary>
        public void InitiatePurchase(string productID)
        {
            var definition = new ProductDefinition(productID);
            var result = new Result { frame = Time.frameCount };
            if (m_ApprovedPayload != null)
            {
                var transactionID = Guid.NewGuid().ToString("N");
                var receipt = JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    { "Store", "GooglePlay" },
                    { "TransactionID", transactionID },
                    { "Payload", m_ApprovedPayload }
                }, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
                result.product = new Product(definition, transactionID, receipt);
                result.completed = true;
                m_ApprovedPayload = null;
            }
            else
            {
                result.product = new Product(definition, null, null);
            }
            m_Results.Add(result);
        }

        public void AddListener(IAPListener listener)
        {
            if (!m_Listeners.Contains(listener))
            {
                m_Listeners.Add(listener);
            }
        }

        public void RemoveListener(IAPListener listener)
        {
            m_Listeners.Remove(listener);
        }

        /// <summary>Reports the results of purchases started on an earlier frame to every listener.</summary>
        internal void DeliverResults()
        {
            while (m_Results.Count > 0 && m_Results[0].frame < Time.frameCount)
            {
                var result = m_Results[0];
                m_Results.RemoveAt(0);
                var consumed = false;
                foreach (var listener in m_Listeners.ToArray())
                {
                    if (result.completed)
                    {
                        listener.onPurchaseComplete.Invoke(result.product);
                        consumed |= listener.consumePurchase;
                    }
                    else
                    {
                        listener.onPurchaseFailed.Invoke(result.product, PurchaseFailureReason.PaymentDeclined);
                    }
                }
                if (result.completed && !consumed)
                {
                    m_Controller.pending.Add(result.product);
                }
            }
        }
    }
}
