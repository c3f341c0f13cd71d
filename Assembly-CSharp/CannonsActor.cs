/*
 * Owns the cannons, one child per bullet item ID, and the fire loop. ChangeCannonBullet makes one
 * cannon current, applies its lock state, moves the fire effect onto it and turns the wheel. From
 * Start on, every frame not on the UI raises "CannonFire" with the current cannon while enough
 * bullets remain. When too few remain, a click raises "BulletInsufficient" instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniRx;

public class CannonsActor : EventActor
{
    [SerializeField]
    private Transform FireEffect;

    [HideInInspector]
    public int bulletId = 1;

    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public OfflineGameConfig OfflineGameConfig { get; set; }

    [Inject]
    public SubmarineModel SubmarineModel { get; set; }

    private Dictionary<int, Cannon> cannonDictionary = new Dictionary<int, Cannon>(5);
    private Cannon currentCannon;

    public override void Initialize()
    {
        InitializeBullet();
        // bulletId starts at 1, so this first change turns nothing and only sets up cannon 1.
        ChangeCannonBullet(bulletId);
    }

    private void InitializeBullet()
    {
        int i = 0;
        foreach (BulletItem item in OfflineGameConfig.BulletItemList)
        {
            if (!cannonDictionary.ContainsKey(item.id))
            {
                // Children must follow the order of the distinct IDs in the config list; a
                // duplicate ID uses no child.
                Transform child = transform.GetChild(i++).transform;
                Cannon cannon = child.GetComponent<Cannon>();
                cannonDictionary.Add(item.id, cannon);
            }
        }
    }

    private void Start()
    {
        StartGame();
    }

    public void StartGame()
    {
        Observable.EveryUpdate()
            .Where(_ => !UITools.CheckClickUI())
            .Subscribe(_ =>
            {
                //剩余子弹不足
                if (!CheckRemain(GameModel.RemainBullet))
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        this.Handle("BulletInsufficient", null);
                    }
                    return;
                }
                this.Handle("CannonFire", currentCannon);
            }).AddTo(this);
    }

    private void PlayFireEffect()
    {
        // Turning the effect off and on restarts it for each shot; Cannon reaches this method
        // through SendMessageUpwards.
        FireEffect.gameObject.SetActive(false);
        FireEffect.gameObject.SetActive(true);
    }

    private bool CheckRemain(int remain)
    {
        // Cost per shot: 1 for ID 1, 3 for IDs 2 to 4 and 5 for ID 5, while an unknown ID costs 0
        // and always passes. With 2 left, ID 3 gives -1 and fails.
        int calcRemain = 0;
        switch (bulletId)
        {
            case 1:
                calcRemain = remain - 1;
                break;
            case 2:
            case 3:
            case 4:
                calcRemain = remain - 3;
                break;
            case 5:
                calcRemain = remain - 5;
                break;
            default: break;
        }
        return calcRemain >= 0;
    }

    public void ChangeCannonBullet(int bulletId)
    {
        if (!cannonDictionary.ContainsKey(bulletId))
            return;
        ChangeCannonAnim(bulletId);
        currentCannon = cannonDictionary[bulletId];
        currentCannon.IsLock = SubmarineModel.CheckLock(bulletId-1);
        currentCannon.EffectFollow(FireEffect);
        this.bulletId = bulletId;
    }

    public void UnLockCannon(int bulletId)
    {
        currentCannon = cannonDictionary[bulletId];
        currentCannon.IsLock = false;
    }

    private int runningSwitches;

    public void ChangeCannonAnim(int bulletId)
    {
        // steps is the signed slot distance; from 2 to 5 it is 3, so each of nine frames adds 24
        // degrees, 216 in all.
        int steps = bulletId - this.bulletId;
        if (steps == 0)
        {
            return;
        }
        StartCoroutine(IEChangeGunAnim(steps));
    }

    private int currentAngle;

    IEnumerator IEChangeGunAnim(int steps)
    {
        // runningSwitches counts overlapping turns. Only the last to finish plays the overshoot,
        // five frames of steps degrees out and five back, so each turn still nets 72 × steps
        // degrees.
        runningSwitches += 1;
        for (int i = 0; i < 9; i++)
        {
            transform.localRotation = Quaternion.Euler(new Vector3(0, 0, currentAngle += 8 * steps));
            yield return null;
        }
        runningSwitches -= 1;
        if (runningSwitches == 0)
        {
            for (int i = 0; i < 5; i++)
            {
                transform.localRotation = Quaternion.Euler(new Vector3(0, 0, currentAngle += steps));
                yield return null;
            }
            for (int i = 0; i < 5; i++)
            {
                transform.localRotation = Quaternion.Euler(new Vector3(0, 0, currentAngle -= steps));
                yield return null;
            }
        }
    }
}
