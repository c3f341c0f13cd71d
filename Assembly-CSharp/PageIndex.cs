/*
 * Moves the highlight of a row of page dots one step forward.
 */
using UnityEngine;
using UnityEngine.UI;

public class PageIndex : MonoBehaviour
{
    [SerializeField]
    Image[] imag_PageIndexs;

    [SerializeField]
    Sprite selectSprite;

    [SerializeField]
    Sprite disSelectSprite;

    public void SetIndex(int index)
    {
        // Only indices 1 to Length-1 are accepted; SetIndex(2) dims dot 1 and selects dot 2,
        // leaving every other dot unchanged.
        if( index < 1 || index >= imag_PageIndexs.Length)
        {
            return;
        }
        imag_PageIndexs[index-1].sprite = disSelectSprite;
        imag_PageIndexs[index].sprite = selectSprite;
    }
}
