/*
 * Keeps template route objects, one for each id in GameConfig.routeList, and hands out rotated
 * copies of them as PathManager paths.
 */
using System.Collections.Generic;
using SWS;
using UnityEngine;

public class Routes : MonoBehaviour
{
	Dictionary<int, Transform> routeDictionary = new Dictionary<int, Transform>();

	Dictionary<int, XYZ> rotationDictionary;

	public static Routes instance;

	int id;
	private void Awake()
	{
		instance = this;
		rotationDictionary = GameConfig.rotationDictionary;
		for (int i = 0; i < GameConfig.routeList.Count; i++)
		{
			id = GameConfig.routeList[i];
			// Route id n maps to child n-1, so ids start at 1 and must not exceed the child count.
			// A repeated id throws on Add.
			routeDictionary.Add(id, transform.GetChild(id-1).transform);
		}
	}

	internal PathManager GetPath(XYZ position, XYZ rotation, XYZ localScale, int rotationY, int routeConfId)
	{
		GameObject go = Instantiate(routeDictionary[routeConfId].gameObject, transform);
		// The yaw is rotation.y, minus half the configured y for this route, plus 90 per rotationY
		// step. For example, 0 - 60/2 + 1*90 = 60. The position and localScale arguments are not
		// applied.
		go.transform.localEulerAngles = new Vector3(0,rotation.y - rotationDictionary[routeConfId].y / 2 + rotationY * 90,0);
		return go.GetComponent<PathManager>();
	}
}
