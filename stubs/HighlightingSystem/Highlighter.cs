// Stand-in for HighlightingSystem.Highlighter (Highlighting System): plain, nothing is drawn; it
// only keeps whether the object is flashing.
using UnityEngine;

namespace HighlightingSystem
{
    public class Highlighter : MonoBehaviour
    {
        /// <summary>
        /// The stand-in's own state: true between FlashingOn and FlashingOff.
        /// </summary>
        public bool IsFlashing { get; private set; }

        public void FlashingOn(Color color1, Color color2, float freq)
        {
            IsFlashing = true;
        }

        public void FlashingOff()
        {
            IsFlashing = false;
        }
    }
}
