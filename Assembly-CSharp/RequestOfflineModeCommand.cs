/*
 * Sets up a local game against three AI players, then loads the OfflineGame scene. Execute builds
 * the submarine and the player's own UInfo, fills seats 2 to 4 through InitAI, and retains the
 * command while WaitJoinRoom runs on a shared MonoTools. WaitJoinRoom announces the AI players one
 * second apart. It then loads the scene, charges the pearl cost and reports the game start, unless
 * SubmarineModel.CancelCreate is set; both paths release the command.
 */
using Talberex;
using Flappy;
using Flappy.UI;
using Assets;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.command.impl;
using PBMessage_CMD = PBMessage.CMD;
using UniRx;
using Stats;
using DG.Tweening;
using UnityEngine.UI;
using Fishing.Control.Signal;

public class RequestOfflineModeCommand : Command
{
    /// <summary>
    /// Created once when the class is first used and shared by every instance, so a later Execute
    /// can stop joinRoom.
    /// </summary>
    static MonoTools monoTools = MonoTools.GetMono(false, "MonoTools");
    // The join sequence running on the shared MonoTools.
    static Coroutine joinRoom;
    [Inject]
    public SubmarineModel SubmarineModel { get; set; }
    [Inject]
    public RequestLoadSceneSignal RequestLoadSceneSignal { get; set; }
    [Inject]
    public RoomModel RoomModel { get; set; }
    [Inject]
    public AIUserModel AIUserModel { get; set; }
    [Inject]
    public IStatsSDK StatsSDK { get; set; }
    [Inject]
    public ConfigModel ConfigModel { get; set; }

    public override void Execute()
    {
        Debug.Log("RequestOfflineModeCommand");
        //生成潜艇实例
        if (SubmarineModel.Pearl.Value <= 0)
        {
            FlappyUIPage.ShowPage<UITipsKey>("Pleaseseetheadvertisementforpearls");
            return;
        }
        AIUserModel.Round = SubmarineModel.SubmarineID;
        SubmarineModel.CreateSubmarine();
        FlappyUIPage.ShowPage<UISubmarine>();

        AppPlayerData.uinfo.Surplus = SubmarineModel.RecordWealth.Value;
        AppPlayerData.uinfo.Nickname = SubmarineModel.Nickname.Value;
        // The local player always takes user id 1 in seat U1; Surplus shows the recorded wealth,
        // and the other counters start at zero.
        AppPlayerData.uinfo.Userid = 1;
        AppPlayerData.uinfo.Wealth = 0;
        AppPlayerData.uinfo.Bullet = 0;
        AppPlayerData.uinfo.BuyWebCount = 0;

        RoomModel.Users.U1 = AppPlayerData.uinfo;
        FlappyUIPage.CallPageMethod<UISubmarine>("CreateMyRoom", AppPlayerData.uinfo, AIUserModel.Round);
        InitAI();
        Retain();
        // Stops any earlier join sequence so two sequences never fill the room at once; the other
        // coroutines on the shared MonoTools go on.
        if (joinRoom != null)
        {
            monoTools.StopCoroutine(joinRoom);
        }
        joinRoom = monoTools.StartCoroutine(WaitJoinRoom());
    }

    private void InitAI()
    {
        var nicknamePrefix = LanguageMgr.instance.GetText("other6");
        // The result is indexed 0 to 2, one id per AI seat, so it must hold at least three ids.
        List<int> AIIDList = Flappy.Framework.Tools.RandomExtention.RandomDifferent(3, 3, 80);
        AIUserModel.ClearAIUser();
        AIUserModel.SetAIUser(AIIDList[0]);
        RoomModel.Users.U2 = ToAIUserToUser(AIIDList[0], nicknamePrefix);
        AIUserModel.SetAIUser(AIIDList[1]);
        RoomModel.Users.U3 = ToAIUserToUser(AIIDList[1], nicknamePrefix);
        AIUserModel.SetAIUser(AIIDList[2]);
        RoomModel.Users.U4 = ToAIUserToUser(AIIDList[2], nicknamePrefix);
    }

    IEnumerator WaitJoinRoom()
    {
        FlappyUIPage.CallPageMethod<UISubmarine>("PlayerJoin", 2, RoomModel.Users.U2);
        // Three one-second waits put the CancelCreate check about three seconds after Execute.
        yield return new WaitForSeconds(1f);
        FlappyUIPage.CallPageMethod<UISubmarine>("PlayerJoin", 3, RoomModel.Users.U3);
        yield return new WaitForSeconds(1f);
        FlappyUIPage.CallPageMethod<UISubmarine>("PlayerJoin", 4, RoomModel.Users.U4);
        yield return new WaitForSeconds(1f);
        if (!SubmarineModel.CancelCreate)
        {
            RequestLoadSceneSignal.Dispatch("OfflineGame");

            // The cost is the num of the third ConstantsList entry, deducted from the pearls only
            // after the scene load is requested.
            var cost = ConfigModel.GetConfig<ConstantsConfigs>().ConstantsList[2].num;
            SubmarineModel.Pearl.Value -= cost;

            var sinceEpoch = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Seconds since the Unix epoch, truncated by the cast: 90.9 seconds would give 90.
            var timeStamp = (int)sinceEpoch.TotalSeconds;
            StatsSDK.GameStart(TalberexTools.Identifier, timeStamp);
            Release();
        }
        else
        {
            Release();
            yield break;
        }
    }

    UInfo ToAIUserToUser(int userID, string nickName, int wealth = 0, int bullet = 0)
    {
        // Random.Range with ints excludes the upper bound, so Surplus falls in 3000 to 29999; the
        // nickname is the prefix followed by the id, so id 42 appends "42".
        var surplus = UnityEngine.Random.Range(3000, 30000);
        Debug.Log("AI userID" + userID);
        return new UInfo
        {
            Userid = userID,
            Nickname = nickName + userID,
            Wealth = wealth,
            Bullet = bullet,
            Surplus = surplus
        };
    }
}
