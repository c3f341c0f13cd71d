/*
 * Fetches record data for RecordModel.Page and RecordModel.Count and keeps the command retained
 * until the callback arrives. StartRecordCallback stores the data in RecordModel, opens UIRecord
 * with it only when immediatelyShow is true, and then releases.
 */
using Flappy;
using Flappy.UI;
using System;
using UnityEngine;
using strange.extensions.command.impl;

public class RequestUIRecordDataCommand : Command
{
    [Inject]
    public RecordModel RecordModel { get; set; }

    [Inject]
    public bool immediatelyShow { get; set; }
    public override void Execute()
    {
        Debug.Log("RequestUIRecordDataCommand");
        Retain();
        User.instance.StartRecord(RecordModel.Page, RecordModel.Count,
            data =>
            {
                StartRecordCallback(data);
            });
    }

    private void StartRecordCallback(object data)
    {
        RecordModel.Data = data;
        Debug.Log("immediatelyShow:" + immediatelyShow);
        if (immediatelyShow)
        {
            FlappyUIPage.ShowPage<UIRecord>(data);
        }
        Release();
    }
}
