/*
 * Plays a hit sound for a fish config id. It picks a random clip from a list chosen by whether the
 * system language is Simplified Chinese.
 */
using Flappy.Framework.Tools;
using Talberex.NetWork;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class RequestPlayFishBeHitAudioHandler : HandlerBase
    {
        public RequestPlayFishBeHitAudioHandler()
        {
            
        }
        [Inject]
        public AudioSourceService AudioSourceSystem { get; set; }

        /// <summary>
        /// fishConfigID and index are static, so all instances share the last id and the chosen
        /// clip. A repeat hit on the same id reuses that clip; for example, ids 5, 5, 8 pick a
        /// clip, reuse it, then pick again.
        /// </summary>
        static int fishConfigID;

        int[] englishClips = new int[] { 6, 7, 10, 14, 15 };
        int[] chineseClips = new int[] { 6, 8, 9, 10, 11, 12, 14, 15 };

        static int index = 6;

        public override void Execute(object data)
        {
            int ID = (int)data;
            bool isChinese = AppSettingInfo.systemLanguage.Equals(SystemLanguage.ChineseSimplified);
            if (isChinese)
            {
                if (ID != fishConfigID)
                {
                    index = RandomTools.RandomPick<int>(chineseClips);
                    fishConfigID = ID;
                }
            }
            else
            {
                if (ID != fishConfigID)
                {
                    index = RandomTools.RandomPick<int>(englishClips);
                    fishConfigID = ID;
                }
            }

            // The picked number is cast straight to SourceType, so each list entry must be a
            // SourceType value.
            AudioSource audioSource = AudioSourceSystem.GetAudioSource((SourceType)index);
            if (audioSource && 
                !audioSource.isPlaying)
            {
                audioSource.Play();
            }
        }
    }
}
