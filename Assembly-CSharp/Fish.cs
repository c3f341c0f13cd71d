/*
 * Drives one pooled fish. The fish copies the pose of a hidden route object that a splineMove
 * carries along a PathManager. While that pose projects onto the screen, the fish borrows a
 * visible model from FishModels and a life/price overlay from FishInfoView, and it returns both
 * when it leaves. Fishs picks an unused instance and calls Init, and StartMove starts the spline
 * either from Init or later through Fishs.AllFishStartMove. DeathFish stops the spline, destroys
 * the path, releases the borrowed views, removes the fish from Fishs.fishDictionary and clears
 * isUsed so the pool can hand the fish out again.
 */
using Flappy.UI;
using strange.extensions.context.impl;
using SWS;
using UnityEngine;
using UniRx;
using System.Collections;
using HighlightingSystem;
using Fishing;

public class Fish : BaseFish
{
	protected FishLifePriceView fishLifePriceInfo;
	public Fishing.View.FishModel fishModel;
	protected splineMove SM;
	protected SphereCollider sphereCollider;
	/// <summary>
	/// Kept so that GetPosition can restore the normal speed after its speed burst.
	/// </summary>
	private int Speed;
	public bool IsAttack;
	/// <summary>
	/// Denominator of the life ratio sent to the overlay. For example, LifeValue 30 with a
	/// TotalLifeValue of 120 gives 0.25.
	/// </summary>
	private int TotalLifeValue;
	public int LifeValue;
	public int Price;
	protected Camera mainCamera;
	/// <summary>
	/// Screen-space position written by the last InSide call. FishLifePriceView reads it to place
	/// the overlay, and DeathFish reads it to place the death effect.
	/// </summary>
	public Vector3 screenPos;
	protected int place;
	protected float glass;
	protected PathManager _path;
	private GameObject routeObj;
	/// <summary>
	/// isRecovery and isGet are always opposite after Init, GetIdleFish or RecoveryFish. This lets
	/// Update borrow views once when the fish enters the view and return them once when it leaves.
	/// </summary>
	protected bool isRecovery = false;
	protected float tanLimitY;
	protected float tanLimitX;
	/// <summary>
	/// Screen rectangle padded by 150 px on every side and sized when the fish is created. At
	/// 1920x1080 it spans x from -150 to 2070 and y from -150 to 1230.
	/// </summary>
	protected Rect screenRect = new Rect(-150, -150, Screen.width + 300, Screen.height + 300);
	protected bool isGet = true;
	protected bool isIn;
	protected Vector3 planeForwad;
	protected Vector3 forward = new Vector3(0, 0, 1);
	protected Vector3 panelUp;

	[Inject]
	public FishBeHitSignal FishBeHitSignal { get; set; }
	[Inject]
	public RoomModel RoomModel { get; set; }
	[Inject]
	public GameModel GameModel { get; set; }

	protected void Awake()
	{
		// Each fish owns its route object, which the spline moves. Update copies its pose, so the
		// fish can stop following it during an attack without stopping the route itself.
		routeObj = RouteFactory.CreateRouteObj();
		SM = routeObj.AddComponent<splineMove>();
		SM.loopType = splineMove.LoopType.pingPong;
		SM.onStart = false;
		// The parent's name must be the numeric config id, matching the pool layout in Fishs, or
		// int.Parse throws.
		FishConfId = int.Parse(transform.parent.name);
		sphereCollider = transform.GetComponent<SphereCollider>();
		mainCamera = Camera.main;
	}

	/// <summary>
	/// Injection happens here rather than in Awake, so RoomModel, GameModel and FishBeHitSignal are
	/// usable only from Start onward.
	/// </summary>
	protected void Start()
	{
		((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
		// Converts the limit angles from degrees to radians before taking the tangent. For
		// example, 30 degrees becomes about 0.524 rad, whose tangent is about 0.577.
		tanLimitY = Mathf.Tan(SmaterView.instance.limitY / 180 * Mathf.PI);
		tanLimitX = Mathf.Tan(SmaterView.instance.limitX / 180 * Mathf.PI);
		place = this.RoomModel.myPlace;
		glass = Fishs.instance.glassFar;
	}

	public virtual void Init(int Speed, int TotalLifeValue, int Price, int FishId, int FishLife, PathManager path,
							bool move, float BirthTime)
	{
		// Resetting the flags makes a recycled fish borrow fresh views on its first frame inside
		// the view.
		isRecovery = false;
		isGet = true;
		isUsed = true;
		this.Speed = Speed;
		SM.ChangeSpeed(Speed);
		this.TotalLifeValue = TotalLifeValue;
		this.Price = Price;
		this.FishId = FishId;
		this.LifeValue = FishLife;
		this._path = path;
		SM.SetPath(path);
		if (move)
		{
			StartMove();
		}
		// A positive birth time advances the fish along its path as if it had already been
		// swimming that long.
		if (BirthTime > 0)
		{
			StartCoroutine(GetPosition(BirthTime));
		}
	}
	protected void Update()
	{
		if (this.isUsed)
		{
			if (!IsAttack)
			{
				// While IsAttack is set, the route pose is no longer copied, so the fish transform
				// can move independently of its path.
				transform.localEulerAngles = this.routeObj.transform.localEulerAngles;
				transform.position = this.routeObj.transform.position;
			}
			// A fish becomes visible when its padded screen position lies inside screenRect and it
			// is farther from the camera than the glass distance.
			if (InSide(place, transform.position, glass))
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
		// Unity's bool conversion also treats a destroyed overlay as missing.
		if (!fishLifePriceInfo)
		{
			fishLifePriceInfo = FishInfoView.Instance.GetIdleInfo();
			// Float division gives a ratio from 0 to 1. A TotalLifeValue of 0 yields infinity or
			// NaN instead of throwing.
			fishLifePriceInfo.Init(transform, (float)LifeValue / TotalLifeValue, this.Price, GameModel.IsDetailed.Value);
		}
		if (fishModel == null)
		{
			fishModel = Fishing.View.FishModels.instance.GetIdleModel(FishConfId);
			fishModel.OnEnter(transform);
		}
		// The collider is enabled only while the fish is inside the view. RecoveryFish disables it
		// again.
		this.sphereCollider.enabled = true;
	}

	protected void RecoveryFish()
	{
		isRecovery = false;
		isGet = true;
		if (fishLifePriceInfo != null)
		{
			fishLifePriceInfo.OnExit();
			fishLifePriceInfo = null;
		}
		if (fishModel != null)
		{
			fishModel.OnExit();
			fishModel = null;
		}
		this.sphereCollider.enabled = false;
	}

	public override void BeHit(Vector3 point)
	{
		// Reports the hit together with the current room, the gun's current bullet id and this
		// fish's id.
		this.FishBeHitSignal.Dispatch(new FishBeHitSignalArgs
		{
			 RoomID = this.RoomModel.RoomID, BulletID = Guns.instance.bulletId, FishID = FishId,
		});
		Handle("RequestPlayFishBeHitAudio", this.FishConfId);
		if (fishModel != null)
		{
			fishModel.PlayFlashYellow();
			fishModel.PlayHitAnimation();
		}
		// Shows a net effect at the hit point for the same bullet id that was dispatched above.
		FlappyUIPage.CallPageMethod<UIWebs>("PlayWeb", new object[] { point, Guns.instance.bulletId });
	}

	public void BeOtherHit(int userID)
	{
		if (fishModel != null)
		{
			fishModel.PlayFlashGray();
			fishModel.PlayHitAnimation();
		}
		if (fishLifePriceInfo)
		{
			fishLifePriceInfo.BeOtherHit(userID);
		}
	}
	public void DeathFish()
	{
		if (AppSettingInfo.QualityFlag == 0)
		{
			// Uses the last screenPos because the fish is moved to the origin just below.
			FishDieEffects.instance.Used(screenPos);
		}
		// A zero scale hides the pooled fish without deactivating it, and StartMove restores the
		// scale.
		transform.localScale = Vector3.zero;
		transform.position = Vector3.zero;
		if (_path)
		{
			// The path is the per-fish route clone that Init received, so it is destroyed together
			// with the fish's run.
			Destroy(_path.gameObject);
		}
		IsAttack = false;
		SM.Stop();
		LifeValue = 0;
		Fishs.instance.fishDictionary.Remove(FishId);
		// Called unconditionally because the fish may die while visible or while off screen.
		// RecoveryFish tolerates missing views.
		RecoveryFish();
		this.isUsed = false;
	}
	public void DisaFish()
	{
		if (fishModel != null)
		{
			// Must run before DeathFish, because DeathFish releases the model and clears
			// fishModel.
			fishModel.PlayDieAnimation();
		}
		DeathFish();
	}
	public void UpdateFishLife(int fishLife)
	{
		this.LifeValue = fishLife;
		if (fishLifePriceInfo != null)
		{
			fishLifePriceInfo.UpdateLife((float)LifeValue / TotalLifeValue);
		}
	}
	/// <summary>
	/// Runs at 100 times the speed for one hundredth of the birth time, covering the same distance.
	/// For example, speed 2 and birthTime 3 give speed 200 for 0.03 s, about 6 units, the same as 3
	/// s at speed 2.
	/// </summary>
	protected IEnumerator GetPosition(float birthTime)
	{
		SM.ChangeSpeed(Speed * 100);
		yield return new WaitForSeconds(birthTime / 100);
		SM.ChangeSpeed(Speed);
	}
	public void Init(int t_wealth)
	{
		Coins.instance.Init(t_wealth);
		// Coins and the gold tip read the fish position before DisaFish moves the fish to the
		// origin.
		GoldTips.instance.GetIdleGoldTip(t_wealth, transform.position);
		DisaFish();
	}
	public void StartMove()
	{
		// Restores the scale that DeathFish set to zero, then snaps the fish onto the route
		// object.
		transform.localScale = Vector3.one;
		SM.StartMove();
		transform.position = routeObj.transform.position;
	}
	public void StartAttack()
	{
		IsAttack = true;
		// Setting IsAttack first stops Update from pulling the fish back onto its path.
		StopMove();
	}
	public void StopMove()
	{
		transform.localScale = Vector3.one;
		SM.Stop();
	}
	protected bool InSide(int place, Vector3 pos, float glass)
	{
		screenPos = mainCamera.WorldToScreenPoint(pos);
		// screenPos.z is the distance in front of the camera, so anything at or nearer than the
		// glass distance counts as outside the view.
		return screenRect.Contains(screenPos) && screenPos.z > glass ? true : false;
	}
	private bool CheckInside(int place, Vector3 fishPos, float glass)
	{
		switch (place)
		{
			case 1:
				forward = new Vector3(0, 0, 1);
				panelUp = new Vector3(0, fishPos.y, fishPos.z);
				break;
			case 2:
				forward = new Vector3(-1, 0, 0);
				panelUp = new Vector3(fishPos.x, fishPos.y, 0);
				break;
			case 3:
				forward = new Vector3(0, 0, -1);
				panelUp = new Vector3(0, fishPos.y, fishPos.z);
				break;
			case 4:
				forward = new Vector3(1, 0, 0);
				panelUp = new Vector3(fishPos.x, fishPos.y, 0);
				break;
			default:
				print("位置错误：" + place);
				break;
		}
		planeForwad = new Vector3(fishPos.x, 0, fishPos.z);
		float tempAngle = Vector3.Angle(forward, planeForwad);
		bool isVertical = tempAngle < 45;
		float angle = Vector3.Angle(forward, panelUp);
		bool isHorizontal = angle < 32;
		if (isVertical && isHorizontal && fishPos.magnitude > glass)
		{
			return true;
		}
		return false;
	}
}
