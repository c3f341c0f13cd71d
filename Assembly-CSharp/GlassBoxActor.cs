/*
 * Reacts when a collider tagged "fish" enters this object's trigger. If that fish is in use and
 * out of view, it shows the UIBeHit page with a side flag chosen by which side of transform.right
 * the fish is on. It then plays the glass sound unless it is already playing, vibrates when
 * ShockFlag is 0, and passes the fish to the "FishAttackPlayer" handler. Initialize caches the
 * audio source and the main camera.
 */
using Flappy.UI;
using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// Glass box actor trigger
/// </summary>
public class GlassBoxActor : EventActor
{
    AudioSource AudioGlassBoom;
    Camera mainCamera;
    Transform fishTransform;

    /// <summary> Screen area </summary>
    Rect bigFishscreenRect = new Rect(0, 0, Screen.width, Screen.height);

    public override void Initialize()
    {
        AudioGlassBoom = transform.GetComponent<AudioSource>();
        mainCamera = Camera.main;
    }
    /// <summary> Collision detection </summary>
    private void OnTriggerEnter(Collider obj)
    {
        fishTransform = obj.transform;

        if (fishTransform.tag.Equals("fish"))
        {
            // Searches the collider's own object and its children, so the OfflineFish may sit
            // below the tagged object.
            var fishbase = fishTransform.GetComponentInChildren<OfflineFish>();

            // Effective fish
            if (fishbase.isUsed == true)
            {
                // Out of view Check which of left and right has a fish attacking
                if (!fishbase.InView)
                {
                    // Left
                    if (Vector3.Angle(transform.right, fishTransform.transform.position - transform.position
                        ) < 90)
                    {
                        FlappyUIPage.CallPageMethod<UIBeHit>("Show", new object[] { true, 2 });
                    }
                    // Right
                    else if (Vector3.Angle(-transform.right, fishTransform.transform.position - 
                      transform.position) < 90)
                    {
                        // A fish lying exactly at 90° to both transform.right and -transform.right
                        // matches neither branch, so no side is shown.
                        FlappyUIPage.CallPageMethod<UIBeHit>("Show", new object[] { false,2 });
                    }
                }

                // Sound
                if (AudioGlassBoom.enabled && AudioGlassBoom.isPlaying == false)
                {
                    // The isPlaying check stops overlapping hits from restarting the clip.
                    AudioGlassBoom.Play();
                }
                // Vibration
                if (AppSettingInfo.ShockFlag == 0)
                {
                    Handheld.Vibrate();
                }
                Handle("FishAttackPlayer", fishbase);
            }
        }
    }
}
