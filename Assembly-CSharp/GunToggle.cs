/*
 * Makes a bullet selector toggle rise 15 units and turn opaque when picked, and drop back
 * half-transparent when cleared. Start works out both positions from where the toggle sits at that
 * moment and from its initial isOn, so a toggle that starts on is taken to be already raised.
 * Turning on also calls GunIndex.OnClick with this ID.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunToggle : MonoBehaviour
{
    private Toggle toggle;//Toggle组件
    private Image image;//Image组件
    private Color unselectedColor;//颜色0
    private Color selectedColor;//颜色1
    public int ID;//子弹Id
    private Vector3 TriggerPosition;//触发的的位置（图片）
    private Vector3 originalPosition;//原始位置（图片）
    private void Start()
    {
        image = transform.GetComponent<Image>();//获取Image组件
        toggle = transform.GetComponent<Toggle>();//获取Toggle组件
        // Adding the listener does not call it, so the starting colour is whatever the Image
        // already has.
        toggle.onValueChanged.AddListener(OnToggle);
        selectedColor = new Color(1, 1, 1, 1);//设置颜色为纯白
        unselectedColor = new Color(1, 1, 1, 0.5f);//不透明 不是纯白 为了更好看
        if (toggle.isOn)//如果Toggle组件的isOn属性为true（是否选取）
        {
            TriggerPosition = transform.localPosition;//设置触发坐标为原始坐标
            originalPosition = transform.localPosition - new Vector3(0, 15, 0);//设置原始坐标为原始坐标y轴低15个单位
        }
        else//本身为false
        {
            TriggerPosition = transform.localPosition + new Vector3(0, 15, 0);//设置触发坐标为原始坐标y轴高15个单位
            originalPosition = transform.localPosition;//设置原始坐标为原始坐标而已
        }
    }

    private void OnToggle(bool isOn)
    {
        if (isOn)//如果Toggle组件的isOn属性为true（是否选取）
        {
            image.color = selectedColor;//Image的颜色复制为颜色1
            transform.localPosition = TriggerPosition;//Toggle组件的位置赋值为触发位置（上调了15单位）
            // Only selection notifies GunIndex; a toggle turning off does not, so in a group only
            // the new choice causes the switch.
            GunIndex.instance.OnClick(ID);//调动GunIndex的OnClick方法 参数是子弹Id
        }
        else
        {
            image.color = unselectedColor;//Image的颜色复制为颜色0
            transform.localPosition = originalPosition;//Toggle组件的位置赋值为原始位置（下调了15单位）
        }
    }
}
