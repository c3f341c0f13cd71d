using System.Collections;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// Flying coins: pooled coins (img_Coin) fly one after another from a screen point to another and go
/// back to their pool when they arrive.
/// </summary>
public class UICoin : FlappyUIPage
{
    /// <summary>
    /// Coins a flight sends, 0.1 s apart.
    /// </summary>
    const int CoinCount = 5;

    public UICoin() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public void Flutter(Vector3 from, Vector3 to)
    {
        _updateMono.StartCoroutine(IEFlutter(from, to));
    }

    IEnumerator IEFlutter(Vector3 from, Vector3 to)
    {
        for (int i = 0; i < CoinCount; i++)
        {
            GameObject coinObj = PoolManager.Instance.GetObject("img_Coin");
            // Pooled coins are re-parented each time, because they may come back from another
            // page.
            coinObj.transform.SetParent(transform);
            MoveTo moveTo = coinObj.GetComponent<MoveTo>();
            moveTo.Init();
            moveTo.Move(from, to);
            yield return UnityConstant.wait0dot1s;
        }
    }
}
