// Stand-in for HighlightingSystem.Highlighter (Highlighting System): plain, nothing is drawn.
using UnityEngine;

namespace HighlightingSystem
{
    public class Highlighter : MonoBehaviour
    {
        public void FlashingOn(Color color1, Color color2, float freq)
        {
        }

        public void FlashingOff()
        {
        }
    }
}
