/*
 * Collects Web components into lists, one per child group: the first child's children go under key
 * 1, the second's under key 2, and so on.
 */
using System.Collections.Generic;
using UnityEngine;

public class Webs : MonoBehaviour {

    /// <summary>
    /// The capacity of 5 is only an initial size; more groups can still be added.
    /// </summary>
    Dictionary<int, List<Web>> WebListDictionary = new Dictionary<int, List<Web>>(5);

    public static Webs instance ;

    private void Awake()
    {
        instance = this;
    }
    void Start () {
        for (int i = 0; i < transform.childCount; i++)
        {
            List<Web> webList = new List<Web>();
            for (int j = 0; j < transform.GetChild(i).transform.childCount; j++)
            {
                webList.Add(transform.GetChild(i).GetChild(j).GetComponent<Web>());
            }
            WebListDictionary.Add(i + 1, webList);
        }
    }
	
	public void PlayWeb(Vector3 colliPoint, int bulletId)
    {
    }
}
