/*
 * Keeps route templates keyed by route id and produces a rotated clone of a template as a
 * PathManager for one fish.
 */
using System.Collections.Generic;
using SWS;
using UnityEngine;

public class FishRoutes : MonoBehaviour
{
	private Dictionary<int, Transform> routeDictionary = new Dictionary<int, Transform>();
	private Dictionary<int, XYZ> _rotationDictionary = new Dictionary<int, XYZ>();
	public void Init(List<RouteItem> routeList)
	{
		// A later Init (after FishsActor.ClearFishs) builds the routes afresh.
		this._rotationDictionary.Clear();
		this.routeDictionary.Clear();
		for (int i = 0; i < routeList.Count; i++)
		{
			int id = routeList[i].id;
			RouteRotation rotation = routeList[i].r;
			this._rotationDictionary.Add(id, new XYZ(rotation.x, rotation.y, rotation.z));
			// Route id n maps to child n-1, so ids start at 1 and must not exceed the child count.
			// A duplicate id makes Add throw.
			this.routeDictionary.Add(id, transform.GetChild(id - 1).transform);
		}
	}

	public PathManager GetPath(XYZ position, XYZ rotation, XYZ localScale, int rotationY, int routeConfId)
	{
		//鱼的游动线路
		GameObject routeObj = GameObject.Instantiate(routeDictionary[routeConfId].gameObject, transform);
		for (int i = 0; i < routeObj.transform.childCount; i++)
		{
			// Waypoint rotations are zeroed so that only the rotation of the whole route below
			// applies.
			routeObj.transform.GetChild(i).localEulerAngles = Vector3.zero;
		}
		//旋转整个线路
		routeObj.transform.localEulerAngles = new Vector3(0, rotationY, 0);

		return routeObj.GetComponent<PathManager>();
	}
}
