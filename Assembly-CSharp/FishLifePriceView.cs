/*
 * Overlay above one fish. It shows a life bar, the price and a lazily created panel of other
 * players hitting the fish, and it is borrowed from FishInfoView and returned through OnExit.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 名价
/// </summary>
public class FishLifePriceView : MonoBehaviour
{
	[SerializeField]
	private GameObject AttackingPlayerHeadsObj;					//头像
	private AttackingPlayerHeadsView attackingPlayerHeadsView;	//头像父类
	private Transform Price;									//父类
	private Text PriceText;										//价格
	private FishLifeView FishLifeView;							//生命值
	private Transform fishTransform;
	private Fish fish;
	public bool isUsed = false;

	private void Awake()
	{
		FishLifeView = GetComponentInChildren<FishLifeView>(true);
		Price = transform.Find("Price");
		PriceText = Price.transform.GetComponentInChildren<Text>();
	}

	private void Update()
	{
		//更新位置
		if (this.fishTransform != null && fish != null && fish.InView && fish.isUsed)
		{
			transform.position = fish.screenPos + new Vector3(0, 30, 0);
		}
	}

	/// <summary>
	/// 更新头像界面
	/// </summary>
	public void BeOtherHit(int userID)
	{
		// The heads panel is created once per overlay and reused on later hits.
		if (!attackingPlayerHeadsView)
		{
			GameObject newObj = GameObject.Instantiate(AttackingPlayerHeadsObj, transform);
			attackingPlayerHeadsView = newObj.GetComponent<AttackingPlayerHeadsView>();
		}
		attackingPlayerHeadsView.UpdateShow(userID);
	}

	/// <summary>
	/// 退出了界面
	/// </summary>
	public void OnExit()
	{
		// Clearing fish and isUsed stops Update from moving the overlay and lets GetIdleInfo hand
		// it out again. The heads panel created by BeOtherHit is not removed here.
		fishTransform = null;
		fish = null;
		isUsed = false;
		FishLifeView.Hide();
		SwitchInfo(false);
	}

	/// <summary>
	/// 切换详细信息
	/// </summary>
	/// <param name="state"></param>
    public void SwitchInfo(bool state)
	{
		// The price is shown or hidden through its scale rather than by deactivating it.
		if (state)
		{
			Price.localScale = UnityConstant.v3One;
		}
		else
		{
			Price.localScale = UnityConstant.v3Zero;
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="trigger"></param>
	/// <param name="life"></param>
	/// <param name="Price"></param>
	/// <param name="isDetailed"></param>
	public void Init(Transform trigger, float life, int Price, bool isDetailed)
	{
		this.isUsed = true;
		if (isDetailed) { SwitchInfo(true); }
		else { SwitchInfo(false); }
		this.fishTransform = trigger;
		// The trigger must carry a Fish component, or Update never moves the overlay.
		this.fish = trigger.GetComponent<Fish>();
		FishLifeView.Show();
		UpdateLife(life);
		// N0 rounds to whole numbers with group separators. For example, 1500 becomes "1,500".
		PriceText.text = string.Format("{0:N0}",Price);
	}

	/// <summary>
	/// 更新生命值
	/// </summary>
	/// <param name="life"></param>
	public void UpdateLife(float life)
	{
		FishLifeView.UpdateLife(life);
	}
}
