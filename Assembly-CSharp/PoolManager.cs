using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools of reusable scene objects, one pool per name. A pool is filled with copies of the
/// Resources layout "Pool/&lt;name&gt;"; objects taken out are turned on, objects given back are
/// turned off and kept for the next taker. The pools belong to the current scene.
/// </summary>
public class PoolManager
{
    #region Variable
    private static PoolManager s_instance;

    /// <summary>
    /// The objects waiting in each pool, by pool name.
    /// </summary>
    private Dictionary<string, List<GameObject>> _pools = new Dictionary<string, List<GameObject>>();
    #endregion

    public static PoolManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new PoolManager();
            }
            return s_instance;
        }
    }

    #region Function
    /// <summary>
    /// Drops the pools of the previous scene, so the next objects are made in this one.
    /// </summary>
    public void InitAllPool()
    {
        foreach (List<GameObject> pool in _pools.Values)
        {
            foreach (GameObject go in pool)
            {
                if (go != null)
                {
                    Object.Destroy(go);
                }
            }
        }
        _pools.Clear();
    }

    /// <summary>
    /// An object of that pool, turned on: a waiting one, or a new copy of its layout. Null when
    /// there is no layout of that name.
    /// </summary>
    public GameObject GetObject(string name)
    {
        GameObject go = null;
        List<GameObject> pool;
        if (_pools.TryGetValue(name, out pool))
        {
            // Objects destroyed with their parent while waiting are skipped.
            while (go == null && pool.Count > 0)
            {
                go = pool[pool.Count - 1];
                pool.RemoveAt(pool.Count - 1);
            }
        }
        if (go == null)
        {
            GameObject prefab = Resources.Load<GameObject>("Pool/" + name);
            if (prefab == null)
            {
                Debug.LogError("Pool object not found: " + name);
                return null;
            }
            go = Object.Instantiate(prefab);
            // The pool is found again by this name when the object is given back.
            go.name = name;
        }
        go.SetActive(true);
        foreach (ReuseableObject reuseable in go.GetComponentsInChildren<ReuseableObject>(true))
        {
            reuseable.BeforeGetObject();
        }
        return go;
    }

    /// <summary>
    /// Gives the object back to its pool (the pool of its name) and turns it off. An object
    /// already given back is left as it is.
    /// </summary>
    public void HideObjet(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        List<GameObject> pool;
        if (!_pools.TryGetValue(go.name, out pool))
        {
            pool = new List<GameObject>();
            _pools.Add(go.name, pool);
        }
        if (pool.Contains(go))
        {
            return;
        }
        foreach (ReuseableObject reuseable in go.GetComponentsInChildren<ReuseableObject>(true))
        {
            reuseable.BeforeHideObject();
        }
        go.SetActive(false);
        pool.Add(go);
    }
    #endregion
}
