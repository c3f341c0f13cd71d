/*
 * Emits arrow particles from a child ParticleSystem one at a time on a fixed wait, each turned to
 * this object's current yaw plus an offset.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

namespace SWS
{
    /// <summary>
    /// This script is used by the Path Editor for the arrow indicators
    /// </summary>
    public class PathIndicator : MonoBehaviour
    {
        public float modRotation;
        ParticleSystem pSys;

        void Start()
        {
            pSys = GetComponentInChildren<ParticleSystem>();
            StartCoroutine("EmitParticles");
        }

        IEnumerator EmitParticles()
        {
            yield return UnityConstant.waitForEndOfFrame;

            while (true)
            {
                // startRotation takes radians, so yaw plus modRotation is converted; e.g. yaw 90
                // and offset 90 give 180 degrees, about 3.14.
                var rot = (transform.eulerAngles.y + modRotation) * Mathf.Deg2Rad;
                var pMain = pSys.main;
                pMain.startRotation = rot;
                pSys.Emit(1);

                yield return UnityConstant.wait0dot2s;
            }
        }
    }
}
