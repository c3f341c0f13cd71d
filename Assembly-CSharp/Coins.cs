/*
 * Plays one of its child coins: the first child for wealth of 200 or more, the second otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;
using UniRx;

public class Coins : MonoBehaviour {

    public static Coins instance;
	private List<Coin> coinList = new List<Coin> ();

    void Awake()
    {
        instance = this;
    }
    void Start () {
		for (int i = 0; i < transform.childCount; i++) {
			coinList.Add (transform.GetChild (i).GetComponent<Coin> ());
		}
	}
	void Update(){
	}
	public void Init(int t_wealth){

		// 199 plays the second coin and 200 the first, so at least two children are needed.
		if (t_wealth >= 200) {
			coinList [0].UserCoin ();
		} else {
			coinList [1].UserCoin ();
		}	
	}
}
