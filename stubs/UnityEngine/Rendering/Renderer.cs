// Stand-in for UnityEngine.Renderer (Unity engine): whether an object is drawn, and its material; nothing renders.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Draws an object (not here). Reading material gives this renderer its own copy of the shared
    /// material the first time, as in Unity; a renderer without one gets a blank material.
    /// </summary>
    public class Renderer : Component
    {
        [SerializeField] private bool m_Enabled = true;
        [SerializeField] private Material m_SharedMaterial;

        [NonSerialized] private Material m_Instance;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public Material material
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = m_SharedMaterial != null ? new Material(m_SharedMaterial) : new Material();
                    m_Instance.name = (m_SharedMaterial != null ? m_SharedMaterial.name : name) + " (Instance)";
                    m_SharedMaterial = m_Instance;
                }
                return m_Instance;
            }
            set
            {
                m_Instance = value;
                m_SharedMaterial = value;
            }
        }
    }
}
