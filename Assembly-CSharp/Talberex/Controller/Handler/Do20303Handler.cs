/*
 * Applies a server fish update to the room model's fish table and, when the Game scene is active,
 * to the live fish objects. Each push runs in a fixed order: additions, deaths, disappearances,
 * then life value updates. So an id listed as both added and dead in one push ends up removed.
 * Outside Game only the table changes, so fish are tracked but not created.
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
    class Do20303Handler : HandlerBase
    {
        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            SceneUpdate(data);
        }
        //场景鱼 生产，死亡，消失，更新
        void SceneUpdate(object data)
        {
            EVT param = data as EVT;
            EVT.evt_20303 obj = param.param_20303;
            for (int i = 0; i < obj.addFish.Count; i++)
            {
                int fishId = obj.addFish[i].fishId;
                // An id already in the table is skipped, because Dictionary.Add would throw on a
                // duplicate key. The existing fish object is left as it is.
                if (RoomModel.fishInfoDictionary.ContainsKey(fishId))
                {
                    continue;
                }
                FishInfo fishInfo = CopyInfoTools.CopyProperty<FishInfo, EVT.evt_20303_Fish>(new FishInfo(), obj.addFish[i]);
                RoomModel.fishInfoDictionary.Add(fishId, fishInfo);

                if (SceneManager.GetActiveScene().name.Equals("Game"))
                {
                    Fishs.instance.Create(fishInfo, true);

                }
            }
            //死亡返还 
            for (int i = 0; i < obj.deathFishId.Count; i++)
            {
                // Remove on an id that is not in the table just returns false, so deaths of
                // unknown fish cause no error here.
                RoomModel.fishInfoDictionary.Remove(obj.deathFishId[i]);

                if (SceneManager.GetActiveScene().name.Equals("Game"))
                {
                    // A fish that has no object here (already removed, or never created) is
                    // skipped, as in the vanish loop below.
                    if (Fishs.instance.fishDictionary.ContainsKey(obj.deathFishId[i]))
                    {
                        Fishs.instance.fishDictionary[obj.deathFishId[i]].DeathFish();
                    }
                }
            }
            //消失
            for (int i = 0; i < obj.disaFishId.Count; i++)
            {

                RoomModel.fishInfoDictionary.Remove(obj.disaFishId[i]);

                if (SceneManager.GetActiveScene().name.Equals("Game"))
                {
                    int fishID = obj.disaFishId[i];
                    
                    if (Fishs.instance.fishDictionary.ContainsKey(fishID))
                    {
                        Fishs.instance.fishDictionary[fishID].DisaFish();
                    }
                }
            }
            // This loop writes only to fish objects in the Game scene and does not touch
            // fishInfoDictionary. Ids with no object are just logged.
            for (int i = 0; i < obj.updateFish.Count; i++)
            {
                if (SceneManager.GetActiveScene().name.Equals("Game"))
                {
                    int _fishID = obj.updateFish[i].fishId;
                    if (Fishs.instance.fishDictionary.ContainsKey(_fishID))
                    {
                        Fishs.instance.fishDictionary[_fishID].LifeValue = obj.updateFish[i].lifeValue;
                    }
                    else
                    {
                        Debug.Log("不存在");
                    }
                }
            }

        }
    }
}
