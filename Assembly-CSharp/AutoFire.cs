/*
 * Auto-aim fire mode. Each Fire call with no current target picks the first fish that is in view
 * and in use, searching the config IDs of the static list in order. It then starts a coroutine on
 * the shared MonoTools object that fires the cannon at that fish every 0.3 seconds. The loop ends
 * and clears the target once the fish leaves view or is no longer used, so the next Fire call
 * looks for a new one. Stop resets the UI sprite, the cannon and the loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Flappy.UI;

public class AutoFire : BaseFireMode
{
    /// <summary>
    /// Static, so the chosen config IDs are shared by every instance; UpdateAutoFishingFish adds or
    /// removes IDs without making duplicates.
    /// </summary>
    public static List<int> AutoFishingFishConfigIDList = new List<int>();

    private Dictionary<int, List<Transform>> _fishs;

    private BaseFish targetFish;

    private ICannon _cannon;

    private MonoTools mono = MonoTools.GetMono(true, "MonoTools");
    // This mode's own firing loop on the shared MonoTools.
    private Coroutine autoFishing;

    public AutoFire(Dictionary<int, List<Transform>> fish) : base()
    {
        _fishs = fish;
        fireInterval = 0.3f;
    }

    public override void Fire(ICannon cannon)
    {
        _cannon = cannon;

        // While a target is held, Fire only updates the cannon the loop uses.
        if (!targetFish)
        {
            targetFish = GetAutoFishingTargetFish();
            if (targetFish)
            {
                // Only one auto-fire loop runs at a time; the other coroutines on the shared
                // MonoTools go on.
                if (autoFishing != null)
                {
                    mono.StopCoroutine(autoFishing);
                }
                autoFishing = mono.StartCoroutine(IEAutoFishing());
            }
        }
    }

    IEnumerator IEAutoFishing()
    {
        while (true)
        {
            if (!targetFish.InView || !targetFish.isUsed)
            {
                targetFish = null;
                yield break;
            }

            if (_cannon != null)
            {
                // _cannon is read on each shot, so a later Fire call with another cannon redirects
                // the running loop.
                _cannon.FireTarget(targetFish.transform.position);
            }

            yield return new WaitForSeconds(fireInterval);
        }
    }


    private BaseFish GetAutoFishingTargetFish()
    {
        foreach (int fishConfigID in AutoFishingFishConfigIDList)
        {
            if (_fishs.ContainsKey(fishConfigID) && _fishs[fishConfigID].Count > 0)
            {
                // Within one config ID, the first usable fish in list order is chosen.
                foreach (Transform fish in _fishs[fishConfigID])
                {
                    BaseFish offlineFish = fish.GetComponent<BaseFish>();
                    if (offlineFish.InView && offlineFish.isUsed)
                    {
                        return offlineFish;
                    }
                }
            }
        }
        Debug.Log("=========================================Is not exist autoFishing fish");
        return null;
    }

    public void UpdateAutoFishingFish(bool isAdd, int fishConfigID)
    {
        Debug.Log("=====================================UpdateAutoFishingFish " + isAdd+fishConfigID);
        bool contains = AutoFishingFishConfigIDList.Contains(fishConfigID);
        Debug.Log("=====================================contains "+ contains);
        if (isAdd)
        {
            if (!contains)
                AutoFishingFishConfigIDList.Add(fishConfigID);
        }
        else
        {
            if (contains)
                AutoFishingFishConfigIDList.Remove(fishConfigID);
        }
    }

    public override void Stop()
    {
        FlappyUIPage.CallPageMethod<UIGoods>("SwitchSprite", 1, false);
        targetFish = null;
        if (_cannon != null)
        {
            _cannon.ResetCannon();
        }
        if (autoFishing != null)
        {
            mono.StopCoroutine(autoFishing);
        }
    }

    public override void Launch()
    {
        FlappyUIPage.CallPageMethod<UIAimPoint>("SetFirePointScale", Vector3.one);
    }
}
