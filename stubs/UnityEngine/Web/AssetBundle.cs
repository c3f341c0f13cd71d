// Stand-in for UnityEngine.AssetBundle (Unity engine): a downloaded bundle of assets. Bundles cannot be read here,
// so a bundle's assets are the ones the program carries in its resources folder (what Resources.Load finds).
namespace UnityEngine
{
    /// <summary>A bundle of assets; LoadAsset finds them by path in the resources folder.</summary>
    public class AssetBundle : Object
    {
        /// <summary>The asset of the given type at the path, or null.</summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            return Resources.Load<T>(name);
        }
    }
}
