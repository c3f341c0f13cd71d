/*
 * Controls the player's cannons: maps each configured bullet id to a child cannon, switches the
 * active one, and fires at a rate set by a countdown. FixedUpdate lowers cd by 2 each physics
 * step, and Update picks the shooter: a locked fish, an auto-aim fish, or the player's input
 * through the current operation mode. Manual fire raycasts from the muzzle and calls BeHit on a
 * fish it hits; lock and auto call BeHit on their fish directly. GameModel is injected in Start,
 * and GameConfig must be parsed before Init.
 */
using Flappy.UI;
using strange.extensions.context.impl;
using System.Collections.Generic;
using UniRx;
using UnityEngine;

public class Guns : FlappyEventView
{
    public static Guns instance;
    [Inject]
    public GameModel GameModel { get; set; }

    public int bulletId = 1;//子弹的Id
    private Dictionary<int, Gun_> gunDictionary = new Dictionary<int, Gun_>(5);
    //下面是射线投射命中相关

    private float far;//相机的视角长度
    private RaycastHit hit;//射线投射命中对象
    private Ray ray;

    private Transform currentGunTransform;//炮台Body的transform
    private Transform currentGunBody;//炮台Body的transform
    private Transform currentGunPoint;//炮口的transform

    private Gun currentGun;

    public Transform FireEffect;//开枪时的特效 炮口火焰
    public Transform lockTrigger;//锁定时子弹的落点对象
    public Fish lockFish;//锁定的鱼类
    public bool isLock;//是否锁定状态
    public Transform autoTrigger;//自动瞄准时子弹的落点对象
    public Fish autoFish;//自动瞄准的时的鱼类
    public bool isAuto = false;//是否启用自动瞄准
    public bool fire = true;//是否发射子弹
    public int FireCD = 10;//开火的间隔
    public Transform EndPoint;
    /// <summary>
    /// Counts down by 2 per FixedUpdate. With FireCD 10, manual fire needs it below zero, six
    /// physics steps after a reset (8, 6, 4, 2, 0, -2).
    /// </summary>
    private int cd;//实际开火倒计时

    private Camera mainCamera;
    private Quaternion rotation = Quaternion.Euler(new Vector3(-34, 0, 0));

    [SerializeField]
    private Cannon[] cannons;
    [SerializeField]
    private Bullets _bullets;

    void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);//注射器
    }

    public void Init()//初始化炮台
    {
        int childIndex = 0;
        // Ids get children in dictionary enumeration order: the first new id takes child 0, the
        // next child 1. The child order must therefore follow the bullet config.
        foreach (var item in GameConfig.Bullet_Dictionary)
        {
            // The check lets Init run again without adding duplicates or using up more children.
            if (!gunDictionary.ContainsKey(item.Key))
            {
                Transform gunTransform = transform.GetChild(childIndex++).transform;//获取炮台transform
                Transform gunBody = gunTransform.GetChild(0).transform;//获取炮台GunBody的transform
                Transform gunPoint = gunBody.GetChild(0).transform;//获取炮口的transform
                Gun gun = gunTransform.GetComponent<Gun>();//炮台上的gun脚本
                Gun_ gun_ = new Gun_(gunTransform, gunBody, gunPoint, gun);//创建一个炮台子弹相关对象
                gunDictionary.Add(item.Key, gun_);//以子弹Id为Key，炮台子弹相关对象为Value，存储到gunDictionary字典
            }
        }
        // ChangeGun reads gunDictionary, so it must come after the loop has filled it.
        ChangeGun(bulletId);//切换子弹类型
        far = Camera.main.farClipPlane;//获取相机的视距
        GunInfo.instance.Init(bulletId);//炮台信息
        mainCamera = Camera.main;//主相机
        // Expects a child named EndPoint under the main camera; manual shots turn the body toward
        // it.
        EndPoint = mainCamera.transform.Find("EndPoint").transform;
        cd = FireCD;//设置实际开火倒计时
    }

    private void CDFire()//时间间隔减到大于等于开炮间隔时进去
    {
        // Fires once cd is below zero and then restarts the countdown, so held input fires about
        // every sixth physics step.
        if (cd < 0)
        {
            Fire();//开火
            cd = FireCD;//设置实际开火间隔
        }
    }

    private void Fire()//准备开火
    {
        // A press over UI fires nothing, yet CDFire still resets cd afterwards, so the press uses
        // up the cooldown.
        if (UITools.CheckClickUI())
        {
            return;
        }

        // The bullet check blocks only while GameState is Gaming; e.g. bullet 5 with 4 remaining
        // gives -1 and shows the tip.
        if (!CheckRemain(GameModel.RemainBullet) && this.GameModel.GameState == GameState.Gaming)
        {
            FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Insufficientbullets");
            return;
        }

        // When isLock or isAuto is set but no target exists, Update falls through to here and no
        // shot is made.
        if (!isLock && !isAuto)//不处于锁定和自动瞄准状态
        {
            currentGunBody.LookAt(EndPoint);//炮台看向射线点（这一步的目的是调整射击方向）
            // Zeroing the z angle removes the roll LookAt may add, keeping the barrel upright.
            currentGunBody.localRotation = Quaternion.Euler(new Vector3(currentGunBody.localEulerAngles.x, currentGunBody.localEulerAngles.y, 0));
            ray = new Ray(currentGunPoint.position, currentGunPoint.forward);//根据射线发射点的position和forward初始化r
            // The hit is decided at once along the muzzle line; the cannonball GunFire launches
            // does not decide it.
            if (Physics.Raycast(ray, out hit))//检测是否命中
            {
                if (hit.collider.transform.tag.Equals("fish"))//如果物体的碰撞体是鱼
                    hit.collider.transform.GetComponent<Fish>().BeHit(hit.point);//调用命中的鱼的BeHit方法，传进去的参数是射线在碰撞器上的点
            }
            GunFire();//炮口火焰特效 对象池
        }
    }

    private void SinglehandedFire()//单手模式射击
    {
        if (Input.GetMouseButton(0))//如果单指点击屏幕
        {
            CDFire();//时间间隔减到大于等于开炮间隔时进去
        }
    }

    private void DoubleHanderFire()//双手模式开火
    {
        if (CheckDoubleHandedFire.CheckCanFire())//如果满足双手的开炮条件
        {
            CDFire();//时间间隔减到大于等于开炮间隔时进去
        }
    }

    private void Update()
    {
        if (lockTrigger != null && isLock)//如果上锁触发点不为空且处于锁定状态
        {
            // Lock fires more slowly than manual: from a reset at 10, cd needs 13 physics steps to
            // drop below -15.
            if (cd < -15)//如果时间间隔低于-15
            {
                // If the fish leaves view or dies, lock mode is stopped through PanelLock and the
                // cannon is reset; cd is reset in both cases.
                if (lockFish.InView && lockFish.LifeValue > 0)//如果锁定的鱼在视线内且鱼的生命值大于0
                {

                    currentGunBody.LookAt(lockTrigger.position);//炮台的物体看向触发点
                    GunFire();//开火
                    lockFish.BeHit(lockTrigger.position);//调用鱼的BeHit方法，传进去的参数时触发点的坐标
                }
                else//如果鱼在视线外或者生命值小于等于0
                {
                    PanelLock.instance.StopLock();//关闭锁定功能
                    lockTrigger = null;
                    InitCurrentGun();
                }
                cd = FireCD;//时间间隔重置为开火间隔值
            }
        }
        else if (autoTrigger != null && isAuto && this.GameModel.GameState == GameState.Gaming)//如果自动瞄准触发点对象部位空且自动瞄准功能启用
        {
            // From a reset at 10 this needs 11 physics steps.
            if (cd < -10)//如果时间间隔低于-10
            {
                // Fish whose Price is not above bulletId are dropped, e.g. a price-3 fish with
                // bullet 3 selected.
                if (autoFish.InView && autoFish.LifeValue > 0 && autoFish.Price > bulletId)//如果自瞄的鱼触碰视口且鱼的生命值大于0，鱼的价格大于子弹的价格
                {
                    currentGunBody.LookAt(autoTrigger.position);//炮台的物体看向触发点
                    GunFire();//开火
                    autoFish.BeHit(autoTrigger.transform.position);//调用触幕的鱼的BeHit方法，传进去的参数时触发点的坐标
                }
                else//自动瞄准的鱼不在视线内或者鱼的生命值小于等于0或者鱼的价格小于等于子弹的价格
                {
                    // With the target gone and PanelAuto's hasTrigger cleared, later Updates fall
                    // through to input fire until AutoFish sets a new target.
                    autoTrigger = null;
                    PanelAuto.instance.hasTrigger = false;
                    InitCurrentGun();
                }
                cd = FireCD;//时间间隔重置为开火间隔值
            }
        }
        else//简单点击开枪
        {
            switch (GameModel.OperationMode)
            {
                case OperationMode.Singlehanded:
                    SinglehandedFire();
                    break;
                case OperationMode.DoubleHanded:
                    DoubleHanderFire();
                    break;
                // Auto mode without a target fires on held input, like single-handed mode.
                case OperationMode.Auto:
                    SinglehandedFire();
                    break;
            }
        }
    }

    private void FixedUpdate()
    {
        // Counting down here ties the fire rate to the physics step instead of the frame rate;
        // Update only reads the value.
        cd -= 2;//开火间隔自减
    }

    /// <summary>
    /// Stores the target used by Update's auto branch; a null trigger sends Update back to input
    /// fire.
    /// </summary>
    public void AutoFish(Transform trigger, Fish fish)//上锁时给自动瞄准触发点赋值
    {
        autoTrigger = trigger;
        autoFish = fish;
        if (autoFish)
        {
            long id = autoFish.FishId;
        }
    }

    public void ChangeGun(int bulletId)//改变子弹
    {
        this.bulletId = bulletId;
        if (currentGunBody != null)
        {
            // The old body's rotation is zeroed before switching, so it does not stay aimed.
            currentGunBody.transform.localEulerAngles = UnityConstant.v3Zero;
        }
        // Throws KeyNotFoundException if Init has not mapped this id, so the starting bulletId 1
        // must be in the config.
        currentGunTransform = gunDictionary[bulletId].GunTransform;//获取当前炮台transform
        currentGunBody = gunDictionary[bulletId].GunBody;//获取当前炮台GunBody的transform
        currentGunPoint = gunDictionary[bulletId].GunPoint;//获取当前炮台炮口的transform
        // Reparenting moves the single muzzle flash onto the new cannon's muzzle.
        FireEffect.parent = currentGunPoint;//设置炮口火焰特效的父物体
        FireEffect.localPosition = Vector3.zero;//设置炮口火焰特效坐标
        Handle("RequestPlayAudio", SourceType.ChangeGun);//发送播放音频事件，改变枪的声音
        FlappyUIPage.CallPageMethod<UIGame>("InitGunPointScale", bulletId);
    }

    public void InitCurrentGun()
    {
        // cannons is indexed by bulletId - 1, so ids are expected to run from 1 to cannons.Length.
        cannons[bulletId - 1].ResetCannon();
    }

    private void GunFire()//点击了屏幕，开火
    {
        if (fire)
        {
            //炮口火焰特效 对象池
            if (GameModel.RemainBullet > 0)
            {
                if (AppSettingInfo.QualityFlag == 0)
                {
                    // Turning it off and on again restarts the flash on every shot; the flash
                    // shows only at QualityFlag 0.
                    FireEffect.gameObject.SetActive(false);//设置炮口火焰特效为不活跃
                    FireEffect.gameObject.SetActive(true);//设置炮口火焰特效为活跃
                }

                // Lock takes priority over auto when both targets are set.
                if (lockTrigger != null)
                {
                    cannons[bulletId - 1].FireTarget(lockTrigger.position);
                }
                else if (autoTrigger != null)
                {
                    cannons[bulletId - 1].FireTarget(autoTrigger.position);
                }
                else
                {
                    cannons[bulletId - 1].FireForward();
                }

                // A dot below 0.1 means the body is turned about 84 degrees or more from the base,
                // and then it snaps back to zero.
                if (Vector3.Dot(currentGunBody.forward.normalized, currentGunTransform.transform.forward.normalized) < 0.1f)
                {
                    currentGunBody.localEulerAngles = Vector3.zero;
                }
            }
            else if (GameModel.RemainBullet > 0)
            {
                FlappyUIPage.ShowPage<UITipsKeyFlyAway>("tips1017");
            }
            else
            {
                FlappyUIPage.ShowPage<UITipsKeyFlyAway>("tips1006");
            }
        }
    }

    private bool CheckRemain(int remain)
    {
        // Cost per shot by id: 1 for id 1, 3 for ids 2 to 4, 5 for id 5. Any other id leaves left
        // at 0 and passes. With 3 remaining and bullet 5, left is -2, so the check fails.
        int left = 0;
        switch (bulletId)
        {
            case 1:
                left = remain - 1;
                break;
            case 2:
                left = remain - 3;
                break;
            case 3:
                left = remain - 3;
                break;
            case 4:
                left = remain - 3;
                break;
            case 5:
                left = remain - 5;
                break;
            default:
                break;
        }

        return left >= 0;
    }
}
