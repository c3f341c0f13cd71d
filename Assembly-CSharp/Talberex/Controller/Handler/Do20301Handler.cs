/*
 * Applies the server's answer to one shot. On success it updates the target fish and the player's
 * wealth and bullets. On failure codes it logs, and for some codes it also turns off lock or auto
 * fire or ends the game. Fish objects are found in Fishs.instance.fishDictionary by fishId, and
 * player totals go into AppPlayerData.uinfo. Status 5 moves GameModel to GameState.Over and
 * requests the result through GetResultSignal with the current RoomModel.RoomID.
 */
#region

using strange.extensions.signal.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Flappy;
using Flappy.UI;
using Flappy.Framework.Tools;
using PBMessage;
using Talberex.NetWork;
using UnityEngine.SceneManagement;
using UnityEngine;

#endregion

namespace Talberex.Controller.Handler
{
    class Do20301Handler : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }

        [Inject]
        public RoomModel RoomModel { get; set; }

        [Inject]
        public GetResultSignal GetResultSignal { get; set; }

        /// <summary>
        /// Handles a shot result; stats 0 means success, and other codes are failures that are only
        /// logged.
        /// </summary>
        public override void Execute(object data)
        {
            // Data must be an EVT; any other object leaves param null and the next line throws.
            EVT param = data as EVT;
            EVT.evt_20301 obj = param.param_20301;
            int _stats = obj.stats;
            if (_stats == 0)//0捕鱼射击成功
            {
                int fishId = obj.fishId;
                bool capture = obj.capture;
                int wealth = obj.wealth;
                int bullet = obj.bullet;
                int fishLife = obj.fishLife;
                int t_bullet = obj.t_bullet;
                // On a capture the fish is given the wealth won; on a hit it gets its new life
                // value.
                if (capture)
                {
                    // The wealth the fish grants is read only on a capture and is passed to
                    // fish.Init.
                    int t_wealth = obj.t_wealth;

                    // The fish may already be gone on this client, so a missing id is skipped.
                    if (Fishs.instance.fishDictionary.TryGetValue(fishId, out Fish fish))
                    {
                        fish.Init(t_wealth);
                    }
                }
                else
                {
                    // A hit on a fish that this client no longer has is logged, while a capture of
                    // a missing fish is skipped silently.
                    if (Fishs.instance.fishDictionary.ContainsKey(fishId))
                    {
                        Fishs.instance.fishDictionary[fishId].UpdateFishLife(fishLife);
                    }
                    else
                    {
                        Debug.Log(fishId + "不存在！");
                    }
                }
                // The player's wealth and bullets follow the server after every successful shot,
                // captured or not.
                AppPlayerData.uinfo.Init(wealth, bullet);
                // Outside the Game scene the totals are still stored but the self-info page is not
                // shown.
                if (SceneManager.GetActiveScene().name.Equals("Game"))
                {
                    FlappyUIPage.ShowPage<UIGameSelfInfo>();
                }
            }
            else if (_stats == 1)
            {
                // Codes 1, 2, 4, 6 and 7 only log; a code outside 0 to 7 matches no branch and is
                // dropped without any log.
                Debug.Log("=====================================捕鱼射击 stats:" + _stats);
                Debug.Log("该子弹无法攻击该鱼");

            }
            else if (_stats == 2)
            {

                Debug.Log("=====================================捕鱼射击 stats:" + _stats);
                Debug.Log("子弹ID错误");

            }
            else if (_stats == 3)
            {
                Debug.Log("=====================================捕鱼射击 stats:" + _stats);
                Debug.Log("子弹不足");
                // When bullets run out, lock mode is checked before auto mode, and only the first
                // one found on is switched off with the Insufficientbullets tip. With neither mode
                // on, the generic tips1006 tip is shown instead.
                if(Guns.instance.isLock)
                {
                    PanelLock.instance.OnToggleLock(false);
                    FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Insufficientbullets");
                    Debug.Log("Insufficientbullets");
                }
                else if (Guns.instance.isAuto)
                {
                    PanelAuto.instance.toggleAuto.isOn = false;
                    FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Insufficientbullets");
                    Debug.Log("Insufficientbullets");
                }
                else
                {
                    FlappyUIPage.ShowPage<UITipsKeyFlyAway>("tips1006");
                }

            }
            else if (_stats == 4)
            {
                Debug.Log("=====================================捕鱼射击 stats:" + _stats);
            }
            else if (_stats == 5)//处于捕鱼结束状态
            {
                Debug.Log("=====================================捕鱼射击 stats:" + _stats);
                // The Over check means the result is requested once, even when several in-flight
                // shots all return status 5.
                if (GameModel.GameState != GameState.Over)
                {
                    GameModel.GameState = GameState.Over;
                    GetResultSignal.Dispatch(RoomModel.RoomID);
                }
            }
            else if (_stats == 6)
            {
                Debug.Log("=====================================捕鱼射击 stats:" + _stats);
            }
            else if (_stats == 7)
            {
                Debug.Log("=====================================捕鱼射击 stats:" + _stats);
            }
        }
    }
}
