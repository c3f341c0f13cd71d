// Stand-in for UnityEngine.ParticleSystem (Unity engine): particle effects; the main module's start rotation can be set, nothing is simulated or drawn.
namespace UnityEngine
{
    /// <summary>A particle effect (nothing is simulated).</summary>
    public sealed class ParticleSystem : Component
    {
        /// <summary>A value that Unity can also vary by curve; the value is not kept here.</summary>
        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant)
            {
            }

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve(constant);
            }
        }

        /// <summary>The main settings; a copy still writes to its particle system, as in Unity.</summary>
        public struct MainModule
        {
            private readonly ParticleSystem m_ParticleSystem;

            internal MainModule(ParticleSystem particleSystem)
            {
                m_ParticleSystem = particleSystem;
            }

            /// <summary>The rotation of new particles, in radians.</summary>
            public MinMaxCurve startRotation
            {
                get { return m_ParticleSystem.m_StartRotation; }
                set { m_ParticleSystem.m_StartRotation = value; }
            }
        }

        private MinMaxCurve m_StartRotation;

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        /// <summary>Emits particles at once (none are simulated).</summary>
        public void Emit(int count)
        {
        }
    }
}
