// Stand-in for UnityEngine.Material (Unity engine): shader properties (colours, textures) are kept by name; nothing renders.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A material: the colours and textures set on it, by shader property name.</summary>
    public class Material : Object
    {
        private readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        public Material()
        {
        }

        /// <summary>A copy of another material, with its own property values.</summary>
        public Material(Material source)
        {
            name = source.name;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
        }

        public void SetColor(string name, Color value)
        {
            m_Colors[name] = value;
        }

        public void SetTexture(string name, Texture value)
        {
            m_Textures[name] = value;
        }
    }
}
