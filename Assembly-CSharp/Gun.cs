/*
 * Drives one cannon's recoil and firing sound. Start caches the body and head transforms and the
 * body's starting pose. StartGunEffect snaps the body back to its starting position, runs short
 * back-and-forth coroutines on the body and head, and raises a "RequestPlayAudio" event. Init
 * restores both position and rotation.
 */
using System.Collections;
using UnityEngine;

public class Gun : FlappyEventView
{
    private Transform gunBody;
    private Vector3 originalPosition;
    private Quaternion originalRatation;
    private Transform gunHead;

    private void Start()
    {
        gunBody = transform.GetChild(0).transform;//获取炮台物体的枪身transform
        gunHead = gunBody.GetChild(1).GetChild(0).transform;//获取炮台物体的枪头transform
        originalPosition = gunBody.localPosition;//获取原始坐标
        originalRatation = gunBody.localRotation;//获取原始角度
    }

    public void StartGunEffect()//开始炮台动画
    {
        gunBody.localPosition = originalPosition;//设置枪身的坐标
        StartCoroutine(gunBodyAnimation());//开启协程,播放枪身动画
        if (gunHead != null)//如果枪头物体不为空
        {
            StartCoroutine(gunHeadAnimation());//开启协程,播放枪头动画
        }
        // The GameObject's name must equal a SourceType member name, otherwise Enum.Parse throws
        // ArgumentException.
        SourceType sourceType = (SourceType)System.Enum.Parse(typeof(SourceType), transform.name);//转化成Enmu类型
        Handle("RequestPlayAudio", sourceType);//发送播放音频事件
    }

    private IEnumerator gunBodyAnimation()//枪身动画
    {
        // Two forward-and-back pairs over four frames; each pair nets zero movement.
        for (int i = 0; i < 2; i++)//循环执行
        {
            transform.GetChild(0).transform.Translate(0, 0, 0.03F);//向z轴正方向移动0.03个单位
            yield return null;//返回
            transform.GetChild(0).transform.Translate(0, 0, -0.03F);//向z轴负方向移动0.03个单位
            yield return null;//返回
        }
    }

    private IEnumerator gunHeadAnimation()//枪头动画
    {
        // Three pairs over six frames, a finer jitter than the body's two.
        for (int i = 0; i < 3; i++)
        {
            gunHead.transform.Translate(0, 0, 0.035F);//向z轴正方向移动0.035个单位
            yield return null;//返回
            gunHead.transform.Translate(0, 0, -0.035F);//向z轴负方向移动0.035个单位
            yield return null;//返回
        }
    }

    public void Init()//初始化枪身的坐标和角度
    {
        gunBody.localPosition = originalPosition;
        gunBody.localRotation = originalRatation;
    }
}
