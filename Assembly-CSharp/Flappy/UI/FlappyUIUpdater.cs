using System;
using UnityEngine;

namespace Flappy.UI
{
    /// <summary>
    /// A page's host object: it runs the page's coroutines and calls the page's Update every
    /// frame. It sits beside the page's object, so hiding the page does not stop it.
    /// </summary>
    public class FlappyUIUpdater : MonoBehaviour
    {
        public Action onUpdate;

        void Update()
        {
            if (onUpdate != null)
            {
                onUpdate();
            }
        }
    }
}
