using UnityEngine;

namespace Flappy.UI
{
    /// <summary>
    /// Where page layouts come from: Resources "UI/&lt;page class&gt;" until a bundle is bound,
    /// then the bound UI bundle (a page the bundle lacks still comes from Resources).
    /// </summary>
    public static class FlappyUIBind
    {
        #region Variable
        private static AssetBundle s_bundle;
        #endregion

        #region Function
        /// <summary>
        /// Pages load from Resources.
        /// </summary>
        public static void Bind()
        {
            s_bundle = null;
        }

        /// <summary>
        /// Pages load from the UI bundle.
        /// </summary>
        public static void Bind(AssetBundle bundle)
        {
            s_bundle = bundle;
        }

        /// <summary>
        /// The layout of the page of that class name, or null when there is none.
        /// </summary>
        public static GameObject LoadPage(string pageName)
        {
            GameObject prefab = null;
            if (s_bundle != null)
            {
                prefab = s_bundle.LoadAsset<GameObject>(pageName);
            }
            if (prefab == null)
            {
                prefab = Resources.Load<GameObject>("UI/" + pageName);
            }
            return prefab;
        }
        #endregion
    }
}
