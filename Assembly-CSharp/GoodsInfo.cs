/*
 * Holds a goods entry's number and limit, with a reactive count that observers can subscribe to.
 */
using DG.Tweening;
using Flappy;
using LitJson;
using PBMessage;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

public class GoodsInfo
{
    public int No { get; set; }
    public int Limit { get; set; }
    public IntReactiveProperty Num = new IntReactiveProperty();
}
