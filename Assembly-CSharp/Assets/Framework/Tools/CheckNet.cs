using UnityEngine;

namespace Assets.Framework.Tools
{
    /// <summary>
    /// Network state of the device.
    /// </summary>
    public static class CheckNet
    {
        /// <summary>
        /// Whether the device has a network (mobile data or local area).
        /// </summary>
        public static bool NetAvailable
        {
            get
            {
                return Application.internetReachability != NetworkReachability.NotReachable;
            }
        }
    }
}
