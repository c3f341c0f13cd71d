/*
 * Life bar that takes a 0 to 1 ratio, sets the slider and switches the fill sprite by health band.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 鱼的生命条
/// </summary>
public class FishLifeView : MonoBehaviour
{
	private Slider LifeValue;										//鱼的生命条
	[SerializeField]
	private Image image_LifeBar;									//鱼的生命颜色条
	private enum LifeState { Health, Normal, Weakness };			//鱼的生命颜色状态

	[SerializeField]
	private Sprite[] LifeBars;										//鱼的生命条的fillSprit

	private void Awake()
	{
		this.LifeValue = GetComponent<Slider>();
	}

	//更新鱼的生命
	public void UpdateLife(float value)
	{
		LifeState lifeState = CalcLifeState(value);
		image_LifeBar.sprite = LifeBars[(int)lifeState];
		LifeValue.value = value;
	}

	public void Show()
	{
		transform.localScale = Vector3.one;
	}

	public void Hide()
	{
		transform.localScale = Vector3.zero;
	}

	//计算鱼生命条的类型
	private LifeState CalcLifeState(float value)
	{
		// Values above 0.3 and below 0.7 are Normal, values of 0.3 or less are Weakness, and the
		// rest are Health. For example, 0.5 is Normal, 0.7 is Health, and 0.3 is Weakness.
		if (value < 0.7 && value > 0.3f)
		{
			return LifeState.Normal;
		}
		else if (value <= 0.3f)
		{
			return LifeState.Weakness;
		}
		else
		{
			return LifeState.Health;
		}
	}
}
