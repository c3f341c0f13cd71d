// Stand-in for UnityEngine.UI.MaskableGraphic (Unity UI): the base of Text, Image and RawImage (masking is not drawn here).
namespace UnityEngine.UI
{
    /// <summary>A Graphic that a mask could clip; here it adds nothing.</summary>
    public abstract class MaskableGraphic : Graphic
    {
    }
}
