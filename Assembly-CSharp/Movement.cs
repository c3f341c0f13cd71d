/*
 * Walks the object toward a point at a set speed per second, then runs a callback. MoveTo stops
 * every coroutine on this component first, so a new move replaces one already running, and the old
 * callback never runs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
/// <summary>
/// 移动预制体走到指定的位置
/// </summary>
public class Movement : MonoBehaviour
{
    public void MoveTo(Vector3 target, float speed, Action arriveCallback)
    {
        StopAllCoroutines();
        StartCoroutine(IEMoveToTarget(target, speed, arriveCallback));
    }

    /// <summary>
    /// 协同程序，朝目标移动
    /// </summary>
    /// <param name="target"></param>
    /// <param name="speed"></param>
    /// <param name="arriveCallback"></param>
    /// <returns></returns>
    IEnumerator IEMoveToTarget(Vector3 target, float speed, Action arriveCallback)
    {
        while (true)
        {
            float detla = Time.deltaTime * speed; //每帧移动距离
            transform.LookAt(target);//朝向目标 （自转）
            transform.position += transform.forward * detla;//根据目标方向移动
            //计算当前位置和目标点的距离
            if (Vector3.Distance(transform.position, target) <= detla)
            {
                //移动结束！触发回调      
                if (arriveCallback != null)
                {
                    arriveCallback();
                }

                // Arrival uses this frame's step as the tolerance. At speed 5 and 0.02 s per frame
                // the step is 0.1, so the loop ends within 0.1 units of the target. The object is
                // not snapped onto the target.
                break;
            }
            yield return null;
        }
    }
}
