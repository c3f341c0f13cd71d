using UnityEngine;
using System.Collections;

public class MoveTo : MonoBehaviour {

    private Vector3 originalPosition;

    /// <summary>
    /// 在开始之前需要调用初始化方法, 保存当前的位置以便之后重新放回去
    /// </summary>
    public void Init()
    {
        originalPosition = transform.position;
    }
    /// <summary>
    /// 目标方法
    /// </summary>
    /// <param name="target">目标Vector3</param>
    public void Move(Vector3 target)
    {
        Hashtable hashtable = new Hashtable();
        hashtable.Add("position", target);
        // iTween calls OnComplete by name through SendMessage, so the method name must stay as
        // written.
        hashtable.Add("oncomplete", "OnComplete");

        iTween.MoveTo(gameObject, hashtable);
    }

    /// <summary>
    ///  从什么地方到什么地方
    /// </summary>
    /// <param name="from">从哪</param>
    /// <param name="target">到哪</param>
    public void Move(Vector3 from, Vector3 target)
    {
        transform.position = from;
        Move(target);
    }

    /// <summary>
    /// 动画结束后回调: 1. 更改回原始位置 2.调用对象池的Hide()方法保存在池子中随时使用
    /// </summary>
    private void OnComplete()
    {
        transform.position = originalPosition;
        PoolManager.Instance.HideObjet(gameObject);
    }


}
