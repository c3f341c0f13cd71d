/*
 * Keeps the first GeneralUI2 alive across scene loads and destroys any later copy, so only one
 * survives.
 */
using UnityEngine;

public class GeneralUI2 : MonoBehaviour
{
    public static GeneralUI2 instance;//GeneralUI脚本的静态实例

    private void Start()
    {
        if (instance != null)//如果"instance"不为空
        {
            Destroy(gameObject);//销毁所在物体
            return;//结束方法
        }
        instance = this;//获取自身
        DontDestroyOnLoad(gameObject);//加载场景时不销毁所在物体
    }
}
