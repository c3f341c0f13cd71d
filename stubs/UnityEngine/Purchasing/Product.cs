// Stand-in for UnityEngine.Purchasing.Product (Unity IAP): a product of the store, with the receipt of its purchase.
namespace UnityEngine.Purchasing
{
    /// <summary>A product; after a purchase it carries the transaction id and the store receipt (JSON).</summary>
    public class Product
    {
        internal Product(ProductDefinition definition, string transactionID, string receipt)
        {
            this.definition = definition;
            this.transactionID = transactionID;
            this.receipt = receipt;
        }

        public ProductDefinition definition { get; private set; }

        public string transactionID { get; private set; }

        /// <summary>The store receipt: {"Store", "TransactionID", "Payload"}; null when nothing was bought.</summary>
        public string receipt { get; private set; }
    }
}
