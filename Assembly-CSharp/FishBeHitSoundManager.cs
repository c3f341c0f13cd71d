/*
 * Plays a random voice for a fish. Start maps each child of the Fish transform, by child index, to
 * its AudioSource. PlayFishVoice picks one of four index lists: the choice depends on whether the
 * language is simplified Chinese and whether the fish config ID is in the girl-fish set. It then
 * plays a random entry from that list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FishBeHitSoundManager : MonoBehaviour {

    private Transform Fish;

    public static FishBeHitSoundManager instance;
    private Dictionary<int, AudioSource> fishAudios = new Dictionary<int, AudioSource>();
    /// <summary>
    /// Config IDs that select the girl voice lists; Start copies them into GrilFishList.
    /// </summary>
    int[] GrilFishs = new int[] { 6, 10, 11, 14, 18 };
    List<int> GrilFishList = new List<int>();
    private int[] chineseGirlVoices = new int[] { 5, 6, 7, 8, 9 };
    private int[] chineseVoices = new int[] { 0, 1, 2, 3, 7, 8, 9 };
    private int[] otherGirlVoices = new int[] { 4, 7, 8, 9};
    private int[] otherVoices = new int[] { 0, 1, 7, 8, 9 };
    int voiceIndex;
    private void Awake()
    {
        instance = this;
    }
    void Start () {
        Fish = this.transform.Find("Fish").transform;
        for (int i = 0; i < Fish.childCount; i++)
        {
            // Keys are child indices of Fish, so every index in the four voice lists must be below its
            // child count.
            fishAudios.Add(i, Fish.GetChild(i).transform.GetComponent<AudioSource>());
        }
        GrilFishList = GrilFishs.ToList();
    }

    public void PlayFishVoice(int fishConfID)
    {
        // Simplified Chinese uses the chinese voice lists; every other language uses the other two.
        if (AppSettingInfo.systemLanguage.Equals(SystemLanguage.ChineseSimplified))
        {
            if (GrilFishList.Contains(fishConfID))
                RandomPlayFishSound(chineseGirlVoices);
            else RandomPlayFishSound(chineseVoices);
        }
        else
        {
            if (GrilFishList.Contains(fishConfID))
                RandomPlayFishSound(otherGirlVoices);
            else RandomPlayFishSound(otherVoices);
        }
    }

    void RandomPlayFishSound(int[] voices)
    {
        // With int arguments Range excludes the maximum, so for chineseVoices the index is 0 to 6.
        voiceIndex = UnityEngine.Random.Range(0, voices.Length);
        // A clip that is already playing is not restarted, and a disabled source is skipped, so
        // that call plays nothing.
        if (fishAudios[voices[voiceIndex]].enabled && !fishAudios[voices[voiceIndex]].isPlaying)
        {
            fishAudios[voices[voiceIndex]].enabled = true;
            fishAudios[voices[voiceIndex]].Play();
        }
    }
}
