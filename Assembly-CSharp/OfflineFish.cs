/*
 * Runs a pooled fish that borrows its model and on-screen markers only while it is in view, and
 * returns them when it leaves. Init builds the route object and spline mover once. Create then
 * resets the per-spawn state, sets speed and path, rebinds the shared detail toggle and restarts
 * the state machine. Each frame, Update projects the position to the screen: entering view calls
 * GetIdleFish and leaving view calls RecoveryFish, with isGet and isRecovery flipping so each runs
 * once per crossing. Clear, also reached through DeathFish, marks the fish unused, stops its
 * movement and hands the pooled pieces back.
 */
using System;
using System.Diagnostics;
using Flappy.UI;
using Fishing.View;
using SWS;
using UniRx;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

public class OfflineFish : BaseFish
{
    /// <summary>
    /// 是否处于攻击状态
    /// </summary>
    public bool isAttack;

    public AttackMoveState AttackMoveState = AttackMoveState.Snake;

    protected NewFishLifeView _fishLifeInfo;

    protected NewFishPriceView _fishPriceInfo;
    
    public FishAttackStateView FishAttackStateView;

    public Material MapIconMat;

    /// <summary>
    /// Covers x from -150 to Screen.width and y from -150 to Screen.height, because width and
    /// height only add back the 150 offset; on a 1920-wide screen x runs from -150 to 1920. Screen
    /// size is read when the field is initialised.
    /// </summary>
    protected Rect screenRect = new Rect(-150, -150, Screen.width + 150, Screen.height + 150);

    /// <summary>
    /// True while the fish is waiting to enter view; GetIdleFish clears it and RecoveryFish sets it
    /// again.
    /// </summary>
    protected bool isGet = true;

    protected FishModel fishModel;
    
    public splineMove SplineMove;
    
    [HideInInspector] public SphereCollider collider;

    protected FishFSM fishFSM;

    public int Speed;

    protected int TotalLifeValue;
    
    public int LifeValue;
    
    public int Price;

    protected Camera mainCamera;
    
    public Vector3 ScreenPos;
    /// <summary>
    /// 透视边界
    /// </summary>
    protected float glass;

    /// <summary>
    /// True while pooled pieces are held and must be returned once the fish leaves view.
    /// </summary>
    protected bool isRecovery;
    
    public GameObject RouteObj;
    BoolReactiveProperty _isShowDetail;
    IDisposable _isShowDetailSubscription;
    
    
    public Vector3 AttackOrigonPos;

    public virtual void Init()
    {
        RouteObj = RouteFactory.CreateRouteObj();
        
        SplineMove = RouteObj.AddComponent<splineMove>();
        
        SplineMove.loopType = splineMove.LoopType.pingPong;

        SplineMove.onStart = false;
        
        // The parent's name must parse as an integer, or int.Parse throws and Init stops here.
        FishConfId = int.Parse(transform.parent.name);
        
        collider = GetComponentInChildren<SphereCollider>();

        mainCamera = Camera.main;

        // Renderer.material returns a per-renderer instance, so the colour changes below affect
        // only this fish's icon.
        MapIconMat = transform.Find("MapIcon").GetComponentInChildren<Renderer>().material;
        
        // Depth threshold compared against the screen-space z in InSide; it is read from the x
        // scale of the camera's Glass child.
        glass = Camera.main.transform.Find("Glass").transform.localScale.x;
    }

    /// <summary>
    /// 创建鱼
    /// </summary>
    /// <param name="state"> 当前状态 </param>
    /// <param name="transition"> 过度状态 </param>
    public virtual void Create(int speed, int totalLifeValue, int price, int fishId, int fishLife, SWS.PathManager path, float BirthTime, BoolReactiveProperty isShowDetail, StateID state = StateID.Init,
        Transition transition = Transition.Init)
    {
        isRecovery = false;
        
        isGet = true;

        isUsed = true;
        
        isAttack = false;
        
        Speed = speed;
        
        TotalLifeValue = totalLifeValue;
        
        Price = price;
        
        FishId = fishId;

        LifeValue = fishLife;
        
        // Requires Init to have run first, since SplineMove is created there.
        SplineMove.ChangeSpeed(speed);

        SplineMove.SetPath(path);

        // A reused fish drops the subscription of its last spawn, so it receives the detail toggle
        // once.
        if (_isShowDetailSubscription != null)
        {
            _isShowDetailSubscription.Dispose();
        }
        _isShowDetailSubscription = isShowDetail.Subscribe(show =>
        {
            SwitchDetail(show);
        });
        _isShowDetail = isShowDetail;

        transform.localScale = Vector3.one;
        
        // The state machine component is added once and reused on later spawns; only its state is
        // reset.
        if (fishFSM == null)
        {
            fishFSM = gameObject.AddComponent<FishFSM>();
        }

        fishFSM.InitFSM(state);
        
        fishFSM.PerformTransition(transition);

        // Resetting the colour here also clears the red that SetMimMapAttackState may have left
        // from an earlier spawn.
        if (FishConfId == 1)
        {
            MapIconMat.SetColor("_Color", Color.yellow);
        }
        else
        {
            MapIconMat.SetColor("_Color", Color.white);
        }
    }

    public void SwitchDetail(bool isShow)
    {
        if (_fishPriceInfo != null)
        {
            _fishPriceInfo.SwitchInfo(isShow);
        }
    }


    protected void Update()
    {
        if (isUsed)
        {
            if (InSide(transform.position, glass))
            {
                InView = true;
                if (isGet)
                {
                    GetIdleFish();
                }
            }
            else
            {
                InView = false;
                if (isRecovery)
                {
                    RecoveryFish();
                }
            }
        }
    }

    protected void GetIdleFish()
    {
        isGet = false;
        
        isRecovery = true;
        
        if (fishModel == null)
        {
            fishModel = FishModels.instance.GetIdleModel(FishConfId);
            fishModel.OnEnter(transform);
        }

        if (_fishPriceInfo == null)
        {
            GameObject fishPriceObj = PoolManager.Instance.GetObject("NewFishPrice");
            _fishPriceInfo = fishPriceObj.GetComponentInChildren<NewFishPriceView>();
            // Reads _isShowDetail, so Create must have run before the fish first enters view.
            _fishPriceInfo.Init(transform,Price, _isShowDetail.Value);
        }

        if (FishAttackStateView == null)
        {
            GameObject fishAttackStateObj = PoolManager.Instance.GetObject("FishAttackState");
            FishAttackStateView = fishAttackStateObj.GetComponentInChildren<FishAttackStateView>();
            FishAttackStateView.Init(transform,isAttack);
        }
        
        // The life bar only exists after UpdateFishLife has run, so it may still be null here.
        if (_fishLifeInfo)
        {
            _fishLifeInfo.Show();
        }
        
        if (collider)
        {
            collider.enabled = true;
        }
        
        
    }

    protected void RecoveryFish()
    {
        isRecovery = false;
        
        isGet = true;
        
        if (fishModel != null)
        {
            fishModel.OnExit();
            fishModel = null;
        }

        if (_fishLifeInfo != null)
        {
            PoolManager.Instance.HideObjet(_fishLifeInfo.gameObject);
            _fishLifeInfo = null;
        }

        if (_fishPriceInfo != null)
        {
            PoolManager.Instance.HideObjet(_fishPriceInfo.gameObject);
            _fishPriceInfo = null;
        }
        
        if (FishAttackStateView != null)
        {
            PoolManager.Instance.HideObjet(FishAttackStateView.gameObject);
            FishAttackStateView = null;
        }

        if (collider)
        {
            collider.enabled = false;
        }
    }

    /// <summary>
    /// Fires OnFishBeHit on this object and its parents; DontRequireReceiver keeps it silent when
    /// nothing handles it.
    /// </summary>
    public override void BeHit(Vector3 point)
    {
        SendMessageUpwards("OnFishBeHit",
            new OnFishBeHitArgs {FishID = FishId, Position = point}, SendMessageOptions.DontRequireReceiver);
        Handle("RequestPlayFishBeHitAudio",FishConfId);
        if (fishModel != null)
        {
            fishModel.PlayFlashYellow();
            fishModel.PlayHitAnimation();
        }
    }

    public void BeOtherHit(int userID)
    {
        if (fishModel != null)
        {
            fishModel.PlayFlashGray();
            fishModel.PlayHitAnimation();
        }

        // The life bar is only told about another player's hit while the fish is on screen.
        if (InView)
        {
            if (_fishLifeInfo)
            {
                _fishLifeInfo.BeOtherHit(userID);
            }
        }
    }

    /// <summary>
    /// 鱼死亡
    /// </summary>
    public virtual void DeathFish()
    {
        if (fishModel != null)
        {
            fishModel.PlayDieAnimation();
        }
        Clear();
    }

    /// <summary>
    /// 重制数据  回收鱼对象
    /// </summary>
    public void Clear()
    {
        LifeValue = 0;
        
        isUsed = false;

        if (fishFSM != null)
        {
            fishFSM.PerformTransition(Transition.NoBlood);
        }

        if (SplineMove)
        {
            SplineMove.Stop();
        }

        // Runs even when the fish is still in view, so a killed fish gives its model and markers
        // back at once.
        RecoveryFish();
    }

    public void UpdateFishLife(int damge)
    {
        // Created on the first damage with the life value before the hit is subtracted.
        if (_fishLifeInfo == null)
        {
            GameObject fishLifeObj = PoolManager.Instance.GetObject("NewFishLife");
            _fishLifeInfo = fishLifeObj.GetComponentInChildren<NewFishLifeView>();
            _fishLifeInfo.Init(transform,LifeValue);
        }

        // The float cast keeps the ratio fractional; with LifeValue 80, damage 20 and
        // TotalLifeValue 100, the bar receives 60/100 = 0.6.
        LifeValue = LifeValue - damge;
        _fishLifeInfo.UpdateLife(LifeValue / (float)TotalLifeValue,InView);
    }

    public override bool StartAttack(Vector3 from)
    {
        // isAttack is reset only by Create, so a fish can start attacking at most once per spawn.
        if (isAttack)
        {
            return false;
        }

        isAttack = true;
        
        AttackOrigonPos = from;
        
        SetMimMapAttackState();
        
        // fishFSM exists only after Create, so StartAttack must not be called before it.
        fishFSM.PerformTransition(Transition.BeHarmed);
        return true;
    }

    protected virtual void SetMimMapAttackState()
    {
        MapIconMat.SetColor("_Color", Color.red);
    }

    protected bool InSide(Vector3 pos, float glass)
    {
        // WorldToScreenPoint gives pixel x and y and, in z, the distance in front of the camera.
        ScreenPos = mainCamera.WorldToScreenPoint(pos);
        
        // For example, a point at pixel (500, 300) with z 12 and a glass of 10 counts as inside;
        // the same point at z 8 does not.
        if (screenRect.Contains(ScreenPos) && ScreenPos.z > glass)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    

    /// <summary>
    /// The route object is a separate GameObject, so it has to be destroyed along with the fish;
    /// the detail toggle, which outlives the scene, lets go of the fish.
    /// </summary>
    private void OnDestroy()
    {
        if (RouteObj)
        {
            Destroy(RouteObj);
        }
        if (_isShowDetailSubscription != null)
        {
            _isShowDetailSubscription.Dispose();
        }

    }
}
