/*
 * Lock-on fire mode: on a new click or touch, a sphere of radius 0.2 is cast from the camera
 * through that point. The first hit whose BaseFish is in view and used becomes locked. A coroutine
 * on the shared MonoTools then fires the cannon at it every 0.2 seconds. When the fish leaves view
 * or is no longer used, the loop resets the cannon, shows the lock tips page, resets the aim point
 * and ends. Stop ends the loop and resets the UI.
 */
using System.Collections;
using UnityEngine;
using Flappy.UI;

public class LockFire : BaseFireMode
{
    private MonoTools mono = MonoTools.GetMono(false, "MonoTools");
    // This lock's own firing loop on the shared MonoTools.
    private Coroutine fire;

    public LockFire() : base()
    {
        fireInterval = 0.2f;
    }

    public override void Fire(ICannon cannon)
    {
        // Only a new tap locks; a finger held on a fish leaves the lock firing at its own pace.
        if (Input.GetMouseButtonDown(0) || Input.touchCount > 0 && Input.GetTouch(Input.touchCount - 1).phase == TouchPhase.Began)
        {
            Vector3 touchPosition;
            // In the Windows editor the mouse stands in for touch; elsewhere the latest touch is
            // used.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                touchPosition = Input.mousePosition;
            }
            else
            {
                Debug.Log("===========================================Input.touchCount:" + Input.touchCount);
                touchPosition = Input.GetTouch(Input.touchCount-1).position;

            }  
            Ray ray = Camera.main.ScreenPointToRay(touchPosition);
            // SphereCastAll returns hits in no set order, so when several fish lie under the tap,
            // which one is locked is not fixed.
            RaycastHit[] hits = Physics.SphereCastAll(ray, 0.2f);
            if (hits != null && hits.Length > 0)
            {
                foreach (RaycastHit hit in hits)
                {
                    Debug.Log("=============================================hit name:" + hit.collider.gameObject.name);
                    // GetComponentInChildren also finds a BaseFish on the collider's own object.
                    BaseFish fish = hit.collider.GetComponentInChildren<BaseFish>();
                    Debug.Log("======================================fish is null:" + (fish == null));
                    if (fish && fish.InView && fish.isUsed)
                    {
                        FlappyUIPage.ClosePage<UILockTips>();
                        // A new lock replaces any earlier one; the other coroutines on the shared
                        // MonoTools go on.
                        if (fire != null)
                        {
                            mono.StopCoroutine(fire);
                        }
                        fire = mono.StartCoroutine(IEFire(cannon, fish));
                        break;
                    }
                }
            }
            else
            {
                Debug.Log("=================================not hit");
            }
        }
    }
    
    public override void Launch()
    {
        FlappyUIPage.CallPageMethod<UIAimPoint>("SetFirePointScale", Vector3.one);
    }

    public override void Stop()
    {
        FlappyUIPage.CallPageMethod<UIGoods>("SwitchSprite", 0, false);
        FlappyUIPage.ClosePage<UILockTips>();
        if (fire != null)
        {
            mono.StopCoroutine(fire);
        }
    }

    IEnumerator IEFire(ICannon cannon, BaseFish fish)
    {
        while (true)
        {
            // Checked before each shot, so the loop ends within one interval of the fish leaving.
            if (!fish.InView || !fish.isUsed)
            {
                Debug.Log("======================================fish in view :" + fish.InView);
                Debug.Log("======================================fish is used :" + fish.isUsed);
                cannon.ResetCannon();
                FlappyUIPage.ShowPage<UILockTips>();
                FlappyUIPage.CallPageMethod<UIAimPoint>("ResetPosition");
                yield break;
            }
            Debug.Log("======================================fire to fish:");
            cannon.FireTarget(fish.transform.position);
            yield return new WaitForSeconds(fireInterval);
        }
    }
}
