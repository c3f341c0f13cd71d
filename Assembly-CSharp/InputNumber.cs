/*
 * Fills the child Text fields one slot at a time, like a code-entry box. SetNumber writes the next
 * slot. When the last slot is filled, it joins all slots in child order and passes the result to
 * InputCompleted, which must be set by then or Invoke throws. Further input is ignored until
 * BackSpace or Clear frees a slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputNumber : MonoBehaviour
{
    Text[] texts;
    int index = 0;

    public System.Action<string> InputCompleted;

    void Awake()
    {
        texts = GetComponentsInChildren<Text>();
    }

    public void SetNumber(string number)
    {
        if (index >= texts.Length)
        {
            return;
        }

        texts[index].text = number;

        index++;
        if (index == texts.Length)
        {
            // 完成
            string input = CombineNumber();//把所有文本中的数合并起来
            InputCompleted.Invoke(input);//再执行 Completed 方法，传入合并后的验证码
        }
    }

    public void BackSpace()
    {
        if (index > 0)
        {
            index--;
            texts[index].text = string.Empty;
        }
    }

    public void Clear()
    {
        foreach (Text number in texts)
        {
            number.text = string.Empty;
        }

        index = 0;
    }

    private string CombineNumber()
    {
        string str = string.Empty;

        foreach (Text number in texts)
        {
            str += number.text;
        }
        return str;
    }
}
