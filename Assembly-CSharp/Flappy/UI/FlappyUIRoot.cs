using UnityEngine;

namespace Flappy.UI
{
    /// <summary>
    /// The UI root of the current scene: the transform (the scene's View) that pages are built
    /// under, so messages sent upwards from a page reach the View.
    /// </summary>
    public static class FlappyUIRoot
    {
        #region Variable
        private static Transform s_root;

        /// <summary>
        /// The transform new pages are built under; null when none is set or it went with its
        /// scene.
        /// </summary>
        public static Transform Root
        {
            get
            {
                return s_root != null ? s_root : null;
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Makes root the UI root and gives it a canvas drawn in that mode (with the root's own
        /// camera, or the main one, for ScreenSpaceCamera).
        /// </summary>
        public static void InitRoot(Transform root, RenderMode renderMode = RenderMode.ScreenSpaceOverlay)
        {
            s_root = root;
            Canvas canvas = root.GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = root.gameObject.AddComponent<Canvas>();
            }
            canvas.renderMode = renderMode;
            if (renderMode == RenderMode.ScreenSpaceCamera)
            {
                Camera camera = root.GetComponentInChildren<Camera>();
                canvas.worldCamera = camera != null ? camera : Camera.main;
            }
        }
        #endregion
    }
}
