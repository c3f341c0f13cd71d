/*
 * Ties a jackpot effect to the Fish on this object. Start finds the scene object named
 * JackPotEffect and caches its Animator and AudioSource, the tips Animator, and the Animators
 * under the first child of the tips object. Each frame, Update calls Play when the fish is in view
 * and in use, and calls Close when it is not.
 */
using UnityEngine;
public class JackPot : MonoBehaviour
{
    private Fish fish;
    private Transform JackPotEffect;
    public GameObject JackPotTips;
    private Animator anim;
    private Animator TipAnim;
    private AudioSource aud;
    private Vector3 MyPos;
    private Animator[] TextEffect;
    public static JackPot instance;
    /// <summary>
    /// isStart and isClose are opposite latches: Play sets one and clears the other, and Close does
    /// the reverse. So each runs once per change, not every frame. Because isClose starts false,
    /// Close also runs on the first frame the fish is not active.
    /// </summary>
    private bool isStart = false;
    private bool isClose = false;

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        fish = transform.GetComponent<Fish>();
        JackPotEffect = GameObject.Find("JackPotEffect").transform;
        anim = JackPotEffect.GetComponent<Animator>();
        TipAnim = JackPotTips.GetComponent<Animator>();
        TextEffect = JackPotTips.transform.GetChild(0).GetComponentsInChildren<Animator>();
        aud = JackPotEffect.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (fish.InView && fish.isUsed)
        {
            if (!isStart)
            {
                Play();
            }
        }
        else if (!isClose)
        {
            Close();
        }
    }
    void Play()
    {
        isClose = false;
        isStart = true;
        anim.enabled = true;
        JackPotTips.SetActive(true);
        TipAnim.enabled = true;
        // The tips Animator and every text Animator get the same "play" trigger, so all of them
        // restart together each time the fish becomes active.
        TipAnim.SetTrigger("play");
        foreach (Animator ani in TextEffect)
        {
            ani.SetTrigger("play");
        }
    }
    void Close()
    {
        isStart = false;
        isClose = true;
        anim.enabled = false;
        JackPotTips.SetActive(false);
    }
}
