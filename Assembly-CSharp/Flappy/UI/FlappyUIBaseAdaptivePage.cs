using System;
using UnityEngine;

namespace Flappy.UI
{
    /// <summary>
    /// A page that keeps its content clear of the screen notch on the phones it names: on such a
    /// phone it is narrowed on both sides the first time it is shown.
    /// </summary>
    public abstract class FlappyUIBaseAdaptivePage : FlappyUIPage
    {
        #region Variable
        /// <summary>
        /// Width kept clear at each side of a notched screen, in canvas units.
        /// </summary>
        private const float NotchWidth = 80f;

        /// <summary>
        /// Landscape screens longer than this ratio have a notch.
        /// </summary>
        private const float NotchAspect = 2f;

        private PhoneType[] _adaptPhoneTypes;
        private bool _adapted;
        #endregion

        #region Contructor
        public FlappyUIBaseAdaptivePage(UIType type, UIMode mode, UICollider collider, PhoneType[] adaptPhoneTypes) : base(type, mode, collider)
        {
            _adaptPhoneTypes = adaptPhoneTypes ?? new PhoneType[0];
        }
        #endregion

        #region Function
        public override void Active()
        {
            base.Active();
            if (_adapted)
            {
                return;
            }
            _adapted = true;
            RectTransform rect = transform as RectTransform;
            if (rect != null && IsAdaptedPhone())
            {
                rect.sizeDelta = new Vector2(rect.sizeDelta.x - NotchWidth * 2, rect.sizeDelta.y);
            }
        }

        /// <summary>
        /// Whether this device is one of the notched phones the page adapts to.
        /// </summary>
        private bool IsAdaptedPhone()
        {
            float longSide = Mathf.Max(Screen.width, Screen.height);
            float shortSide = Mathf.Min(Screen.width, Screen.height);
            if (shortSide <= 0 || longSide / shortSide <= NotchAspect)
            {
                return false;
            }
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    return Array.IndexOf(_adaptPhoneTypes, PhoneType.IPhoneX) >= 0;
                case RuntimePlatform.Android:
                    return Array.IndexOf(_adaptPhoneTypes, PhoneType.AndroidBang) >= 0;
                default:
                    return false;
            }
        }
        #endregion
    }
}
