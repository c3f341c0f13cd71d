/*
 * Flies pooled coin images from the from text to the target text after a delay, one every 0.1
 * seconds. ShowGodlTips opens the settlement gold tip page at the from position, scaled by 1.5.
 */
using System.Collections;
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class OverSettleCoinAnim : MonoBehaviour
{
    [SerializeField] private Text target;

    [SerializeField] private Text from;

    public void Show(float delay, int count)
    {
        base.StartCoroutine(IEShow(delay, count));
    }

    public void ShowGodlTips(int wealth)
    {
        FlappyUIPage.ShowPage<UISettleGoldTips>(new ShowUISettleGoldTipsArgs()
        {
            Wealth = wealth,
            FishPos = @from.transform.position,
            GlodTipPoolObjName = "SettleGlodTip",
            zoom = 1.5f
        }); 
    }

    IEnumerator IEShow(float delay, int count)
    {
        yield return new WaitForSeconds(delay);
        for (int i = 0; i < count; i++)
        {
            GameObject coinObj = PoolManager.Instance.GetObject("img_Coin");
            // Parenting under this object keeps the coins in this UI hierarchy while they move.
            coinObj.transform.SetParent(transform);
            MoveTo moveTo = coinObj.GetComponent<MoveTo>();
            moveTo.Init();
            moveTo.Move(from.transform.position, target.transform.position);
            // With count 5, the last coin starts 0.4 seconds after the first.
            yield return UnityConstant.wait0dot1s;
        }
    }
}
