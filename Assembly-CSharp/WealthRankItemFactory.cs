/*
 * Each call creates a new WealthRankItem from the prefab as a child of this object.
 */
using UnityEngine;

public class WealthRankItemFactory : MonoBehaviour
{
    [SerializeField]
    private GameObject WealthRankItemObj;

    public WealthRankItem GetWealthRankItem()
    {
        return Instantiate(WealthRankItemObj, transform).GetComponent<WealthRankItem>();
    }
}
