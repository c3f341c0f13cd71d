/*
 * Runs one rival player's attack loop as a coroutine. StartRepeatAttack stores the shared fish
 * lists, keyed by config ID, and starts IEAttack. That loop picks a target and waits the attack
 * interval once for each new target. Then, every 0.2 seconds, it turns to face the target and
 * raises OnRequestAttack with its ID, the target and its yaw. Subclasses change how a target is
 * chosen by overriding FindAttackFish. Init must set the interval before the loop starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AIUser:MonoBehaviour
{
    public int _ID;
    private float _minRotateInterval;
    private float _maxRotateInterval;
    private float _attackInterval;
    private Transform _target;
    private OfflineFish _targetFish;

    /// <summary>
    /// Set by AIActor, which forwards each request as an event; while it is null, requests are
    /// dropped.
    /// </summary>
    public Action<AIAttackArgs> OnRequestAttack;

    protected Dictionary<int, List<Transform>> _fishs;

    private float rotateSpeed;

    public void Init(int id, float attackInterval, float minRotateInterval, float maxRotateInterval)
    {
        _attackInterval = attackInterval;
        _ID = id;
        _maxRotateInterval = maxRotateInterval;
        _minRotateInterval = minRotateInterval;
    }

    public void StartRepeatAttack(Dictionary<int, List<Transform>> fishs)
    {
        _fishs = fishs;
        // Stopping first keeps a second start from running two loops at once.
        StopAllCoroutines();
        StartCoroutine(IEAttack());
    }

    public void StopRepeatAttack()
    {
        // Clearing the target makes the next start choose a fresh one.
        _target = null;
        _targetFish = null;
        StopAllCoroutines();
    }

    protected virtual Transform FindAttackFish()
    {
        // Picks a random config ID, then a random fish in it; an empty list retries by recursion.
        // While every list is empty there is no fish to pick.
        if (!_fishs.Values.Any(list => list != null && list.Count > 0))
        {
            return null;
        }
        // The retry is random, so with few non-empty lists among many keys it may take several
        // calls; the guard above ensures one exists, so it ends.
        int[] ids = _fishs.Keys.ToArray();
        int randomKeyIndex = UnityEngine.Random.Range(0, ids.Length);
        int fishID = ids[randomKeyIndex];
        List<Transform> fishList = _fishs[fishID];
        if (fishList != null && fishList.Count > 0)
        {
            int randomFishIndex = UnityEngine.Random.Range(0, fishList.Count);
            return fishList[randomFishIndex];
        }
        else
        {
            return FindAttackFish();
        }
    }

    IEnumerator IEAttack()
    {
        while (true)
        {
            // A new target is chosen when none is held or its fish is no longer marked as used.
            if (_target == null || !_targetFish.isUsed)
            {
                _target = FindAttackFish();
                if (_target == null)
                {
                    // No fish swims now; the rival looks again after the attack interval.
                    yield return new WaitForSeconds(_attackInterval);
                    continue;
                }
                _targetFish = _target.GetComponentInChildren<OfflineFish>();
                // The wait comes before the first shot at each new target, so a rival pauses
                // _attackInterval between targets and then fires every 0.2 seconds.
                yield return new WaitForSeconds(_attackInterval);
            }

            RotateToTarget(_target);
            AIAttackArgs args = new AIAttackArgs
            {
                AttackTarget = _target,
                UserID = _ID,
                UpdateAngle = transform.eulerAngles.y
            };
            if (OnRequestAttack != null)
                OnRequestAttack(args);
            yield return new WaitForSeconds(0.2f);
        }
    }

    /// <summary>
    /// 旋转到目标方向
    /// </summary>
    /// <param name="target"></param>
    public void RotateToTarget(Transform target)
    {
        // Only the horizontal part of the offset is kept so the rival turns about the vertical
        // axis; a target straight above or below gives a zero vector, which cannot be normalized,
        // so the facing stays as it is.
        Vector3 forwardToTarget = target.position - transform.position;
        Vector3 direction = new Vector3(forwardToTarget.x, 0, forwardToTarget.z);
        if (direction == Vector3.zero)
        {
            return;
        }
            
        transform.forward = direction.normalized;
    }

    IEnumerator IERotate(float angle)
    {
        float absAngle = Mathf.Abs(angle);
        float total = 0;
        float detla = Time.deltaTime * rotateSpeed * angle / absAngle;
        while (Mathf.Abs(total) < absAngle)
        {
            total += detla;
            transform.Rotate(Vector3.up, detla);
            yield return null;
        }
    }

    private float RandomRotateSpeed()
    {
        return UnityEngine.Random.Range(_minRotateInterval, _maxRotateInterval);
    }
}
