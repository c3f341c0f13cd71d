/*
 * Builds one rival AI user per entry of the injected config dictionary when Initialize runs. Each
 * user is a child GameObject carrying the level-specific AIUser subclass, found by its type name.
 * GameStart hands every user the fish lists of the FishsActor so their attack loops begin, and
 * GameOver or OnDestroy stops them. Each user's attack requests are forwarded as one "AIAttack"
 * event. Initialize must run before the other calls, since they all iterate aiUsers.
 */
using System.Collections.Generic;
using UnityEngine;

public class AIActor : EventActor
{
    private List<AIUser> aiUsers;

    [Inject]
    public AIUserModel AIUserModel { get; set; }

    [Inject]
    public ActorModel ActorModel { get; set; }

    public override void Initialize()
    {
        Init(AIUserModel.UserIDAIUserConfigDict);
    }

    public void GameStart()
    {
        FishsActor actor = ActorModel.GetActor<FishsActor>();
        foreach (AIUser user in aiUsers)
        {
            user.StartRepeatAttack(actor.configDictionary);
        }
    }

    public void GameOver()
    {
        foreach(AIUser user in aiUsers)
        {
            user.StopRepeatAttack();
        }
    }

    private void Init(Dictionary<int, AIUserConfig> aiUserConfigDict)
    {
        aiUsers = new List<AIUser>();
        foreach(KeyValuePair<int, AIUserConfig> keyValuePair in aiUserConfigDict)
        {
            AIUser aiUser = CreateAIUser(keyValuePair);

            aiUser.Init(keyValuePair.Key, keyValuePair.Value.Interval, keyValuePair.Value.MinRotateAngle, keyValuePair.Value.MaxRotateAngle);
            aiUser.OnRequestAttack += OnRequestAttack;
            aiUsers.Add(aiUser);
        }
    }

    private AIUser CreateAIUser(KeyValuePair<int, AIUserConfig> config)
    {
        // For level 3 the name is "AIUserLevel3". Type.GetType with a name that is not
        // assembly-qualified searches only the calling assembly and the core library.
        string typeName = typeof(AIUser).Name + "Level" + config.Value.level;
        System.Type type = System.Type.GetType(typeName);
        int level = config.Value.level;
        GameObject go = new GameObject("User"+config.Key.ToString() + "Level" + level);
        go.transform.SetParent(transform);
        return go.AddComponent(type) as AIUser;
    }

    private void OnRequestAttack(AIAttackArgs args)
    {
        this.Handle("AIAttack", args);
    }

    private void OnDestroy()
    {
        foreach (AIUser user in aiUsers)
        {
            user.StopRepeatAttack();
        }
    }
}
