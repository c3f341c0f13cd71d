using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FishBeHitSoundManager : MonoBehaviour {

    private Transform Fish;

    public static FishBeHitSoundManager instance;
    private Dictionary<int, AudioSource> fishAudios = new Dictionary<int, AudioSource>();
    /// <summary>
    /// Config IDs in this list draw from the first sound set of each language, and all others from
    /// the second.
    /// </summary>
    int[] GrilFishs = new int[] { 6, 10, 11, 14, 18 };
    List<int> GrilFishList = new List<int>();
    private int[] arr1 = new int[] { 5, 6, 7, 8, 9 };
    private int[] arr2 = new int[] { 0, 1, 2, 3, 7, 8, 9 };
    private int[] arr3 = new int[] { 4, 7, 8, 9};
    private int[] arr4 = new int[] { 0, 1, 7, 8, 9 };
    int r;
    private void Awake()
    {
        instance = this;
    }
    void Start () {
        Fish = this.transform.Find("Fish").transform;
        for (int i = 0; i < Fish.childCount; i++)
        {
            // Keys are child indices of Fish, so every index in arr1 to arr4 must be below its
            // child count.
            fishAudios.Add(i, Fish.GetChild(i).transform.GetComponent<AudioSource>());
        }
        GrilFishList = GrilFishs.ToList();
    }

    public void PlayFishVoice(int fishConfID)
    {
        // Simplified Chinese uses arr1 and arr2; every other language uses arr3 and arr4.
        if (AppSettingInfo.systemLanguage.Equals(SystemLanguage.ChineseSimplified))
        {
            if (GrilFishList.Contains(fishConfID))
                RandomPlayFishSound(arr1);
            else RandomPlayFishSound(arr2);
        }
        else
        {
            if (GrilFishList.Contains(fishConfID))
                RandomPlayFishSound(arr3);
            else RandomPlayFishSound(arr4);
        }
    }

    void RandomPlayFishSound(int[] arr)
    {
        r = UnityEngine.Random.Range(0, arr.Length);
        // A disabled source is skipped, and a clip that is already playing is not restarted.
        if (fishAudios[arr[r]].enabled && !fishAudios[arr[r]].isPlaying)
        {
            fishAudios[arr[r]].enabled = true;
            fishAudios[arr[r]].Play();
        }
    }
}
