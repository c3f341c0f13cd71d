/*
 * Pools Bullet components by bullet id: each direct child is a group named with its id, and that
 * child's children are the bullets of that kind.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;
using UniRx;



public class Bullets : MonoBehaviour {

	private Dictionary<int,List<Bullet>> BulletListDictionary = new Dictionary<int, List<Bullet>>(5);

	void Start() {
		for (int i = 0; i < transform.childCount; i++) {
			List<Bullet> bulletList = new List<Bullet>();

			for (int j = 0; j < transform.GetChild(i).childCount; j++) {

				bulletList.Add(transform.GetChild(i).GetChild(j).transform.GetComponent<Bullet>());

			}

			// Group names must be integers such as "2"; a non-numeric name makes int.Parse throw,
			// and a repeated one makes Add throw.
			BulletListDictionary.Add(int.Parse(transform.GetChild (i).name),bulletList);
		}
	}

    /// <summary>
    /// Fires the first idle bullet of the given id; an id with no group throws
    /// KeyNotFoundException, and a group with no idle bullet only logs.
    /// </summary>
    public void GetIdleBullet(Transform gunPoint, Transform trigger, int bulletId) {
        for (int i = 0; i < BulletListDictionary[bulletId].Count; i++) {
            if (!BulletListDictionary[bulletId][i].isUsed) {
                BulletListDictionary[bulletId][i].UsedBullet(gunPoint, trigger);
                return;
            }
        }
        Debug.Log("----------------------------------------------------------------------------------------IdleBullet pool is empty");
    }
}
