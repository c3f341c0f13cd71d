using System.Collections;
using UnityEngine;

public class GunIndex : MonoBehaviour
{
    private Transform guns;
    public static GunIndex instance;//本脚本静态实例

    private int runningSpins;
    private int currentAngle;

    private void Awake()
    {
        instance = this;//获取本脚本实例
    }

    private void Start()
    {
        guns = GameObject.Find("Guns").transform;//获取炮台的值
    }

    /// <summary>
    /// The signed difference between new and current ids sets the spin direction and size;
    /// re-selecting the current gun does nothing.
    /// </summary>
    public void OnClick(int bulletId)
    {
        // Read before ChangeGun updates Guns.instance.bulletId, so this must come first.
        int idDelta = bulletId - Guns.instance.bulletId;//获取当前炮台Id与选择的炮台Id的差值
        if (idDelta == 0)//如果差值为0
        {
            return;//结束方法
        }
        Guns.instance.ChangeGun(bulletId);//炮台Id
        GunInfo.instance.Init(bulletId);
        StartCoroutine(ChangeGun(idDelta));
    }

    private IEnumerator ChangeGun(int idDelta)
    {
        // Counts overlapping spins so that only the last one to finish plays the settle wobble.
        runningSpins++;
        for (int i = 0; i < 9; i++)
        {
            // 9 frames of 8*idDelta degrees each, e.g. switching from 1 to 3 turns 144 degrees. The
            // angle accumulates across calls and is never reset.
            guns.localRotation = Quaternion.Euler(new Vector3(0, 0, currentAngle += 8 * idDelta));
            yield return null;
        }
        runningSpins--;

        //如果没有其他旋转在进行，那么它做滚回运动
        if (runningSpins == 0)
        {
            // Wobble out by idDelta per frame and back by the same amount over 10 frames, for a net
            // change of zero.
            for (int i = 0; i < 5; i++)
            {
                guns.localRotation = Quaternion.Euler(new Vector3(0, 0, currentAngle += idDelta));
                yield return null;
            }
            for (int i = 0; i < 5; i++)
            {
                guns.localRotation = Quaternion.Euler(new Vector3(0, 0, currentAngle -= idDelta));
                yield return null;
            }
        }
    }
}
