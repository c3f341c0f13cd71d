// Stand-in for UnityEngine.Purchasing.ProductDefinition (Unity IAP): the identity of a product in the store.
namespace UnityEngine.Purchasing
{
    /// <summary>The identity of a product in the store.</summary>
    public class ProductDefinition
    {
        internal ProductDefinition(string id)
        {
            this.id = id;
        }

        public string id { get; private set; }

        public override string ToString()
        {
            return id;
        }
    }
}
