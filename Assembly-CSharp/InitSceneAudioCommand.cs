/*
 * Registers audio clips with the injected AudioSourceService according to the injected scene name.
 * Load registers only the click sound, and Lobby sets up the lobby background music. Game and
 * OfflineGame pick one of two game tracks and add the environment, gun and fish effects; Match and
 * unknown names register nothing. Clips are loaded from Resources by path and stored under
 * SourceType keys, and background music plays only when the BGM setting allows it.
 */
using strange.extensions.command.impl;
using UnityEngine;


public class InitSceneAudioCommand : Command
{
    [Inject]
    public string level { get; set; }

    [Inject]
    public AudioSourceService AudioSourceSystem { get; set; }

    public override void Execute()
    {
        // Case labels must match the scene name exactly; any other name falls to default and loads
        // no audio.
        switch (level)
        {
            case "Load":
                // The Load scene gets just the click sound, stored under ClickSound.
                AudioClip clip1 = Resources.Load<AudioClip>("AudioClip/Sound/Click");
                AudioSourceSystem.Set(clip1, SourceType.ClickSound);
                break;
            case "Lobby":
                InitLobbyBGM();
                break;
            case "Game":
                InitGameBGM();
                InitSceneMusic();
                break;
            case "Match":

                break;
            case "OfflineGame":
                InitGameBGM();
                InitSceneMusic();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Initializes the game BGM.
    /// </summary>
    private void InitGameBGM()
    {
        AudioClip clip = Resources.Load<AudioClip>("AudioClip/BGM/GameBGM1");
        AudioClip clip2 = Resources.Load<AudioClip>("AudioClip/BGM/GameBGM2");
        // Random.Range with int bounds excludes the upper bound, so it returns 0 or 1 and each
        // track has an even chance.
        AudioClip rClip = Random.Range(0, 2) == 0 ? clip : clip2;
        AudioSourceSystem.Set(rClip, SourceType.BGM, true, true);

        // A BgmFlag of 0 means music on; any other value leaves the BGM source registered but
        // disabled and not playing.
        var isOn = AppSettingInfo.BgmFlag == 0 ? true : false;
        // The enabled state is set in both cases, and Play is called only when music is on.
        AudioSourceSystem.SetEnable(SourceType.BGM, isOn);
        if (isOn)
        {
            AudioSourceSystem.Play(SourceType.BGM);
        }
    }

    private void InitLobbyBGM()
    {
        // Same flow as InitGameBGM, but with one fixed lobby track instead of a random pick.
        AudioClip clip = Resources.Load<AudioClip>("AudioClip/BGM/LobbyBgm");
        AudioSourceSystem.Set(clip, SourceType.BGM, true, true);
        var isOn = AppSettingInfo.BgmFlag == 0 ? true : false;
        AudioSourceSystem.SetEnable(SourceType.BGM, isOn);
        if (isOn)
        {
            AudioSourceSystem.Play(SourceType.BGM);
        }
    }

    /// <summary>
    /// Inits the scene music.
    /// </summary>
    public void InitSceneMusic()
    {
        // Shared by the Game and OfflineGame cases; each helper stores its clips under its own
        // SourceType keys.
        InitEnvClip();
        InitGunClip();
        InitFishClip();
    }
    /// <summary>
    /// 加载所有鱼的音效
    /// </summary>
    private void InitFishClip()
    {
        // Each clip is loaded and registered at once, reusing one local. The file prefixes 0 to 9
        // line up in order with the SourceType names. Only the last clip, BossSpray, is stored
        // under a different name, BossAttack.
        AudioClip clip = Resources.Load<AudioClip>("AudioClip/Fish/Boy/0-a");
        AudioSourceSystem.Set(clip, SourceType.Boy0a);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/Boy/1-ohNO");
        AudioSourceSystem.Set(clip, SourceType.Boy1ohNO);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/Boy/2-ShuiBuYaoA");
        AudioSourceSystem.Set(clip, SourceType.Boy2ShuiBuYaoA);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/Boy/3-zheBuShiZhenDeBa");
        AudioSourceSystem.Set(clip, SourceType.Boy3zheBuShiZhenDeBa);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/Girl/4-Hen");
        AudioSourceSystem.Set(clip, SourceType.Girl4Hen);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/Girl/5-qifuwo");
        AudioSourceSystem.Set(clip, SourceType.Girl5qifuwo);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/Girl/6-taoyan");
        AudioSourceSystem.Set(clip, SourceType.Girl6taoyan);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/7-Fish2");
        AudioSourceSystem.Set(clip, SourceType.Fish2);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/8-Fish4");
        AudioSourceSystem.Set(clip, SourceType.Fish4);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/9-Fish5");
        AudioSourceSystem.Set(clip, SourceType.Fish5);
        clip = Resources.Load<AudioClip>("AudioClip/Fish/BossSpray");
        AudioSourceSystem.Set(clip, SourceType.BossAttack);

    }
    /// <summary>
    /// 加载场景中的相关音效
    /// </summary>
    private void InitEnvClip()
    {
        //音效
        AudioClip clip = Resources.Load<AudioClip>("AudioClip/Sound/time");
        AudioSourceSystem.Set(clip, SourceType.Timer);

        AudioClip clip2 = Resources.Load<AudioClip>("AudioClip/Sound/Settle");
        AudioSourceSystem.Set(clip2, SourceType.Settle);

        AudioClip clip3 = Resources.Load<AudioClip>("AudioClip/Sound/hongbao");
        AudioSourceSystem.Set(clip3, SourceType.HongBao);
    }
    /// <summary>
    /// 加载飞船相关音效
    /// </summary>
    private void InitGunClip()
    {
        // The no-ammo clip, the five clips gun1 to gun5 and the gun-change clip are each stored
        // under the SourceType of the same name.
        AudioClip clipNoBullet = Resources.Load<AudioClip>("AudioClip/Gun/NoBullet");
        AudioSourceSystem.Set(clipNoBullet, SourceType.NoBullet);

        AudioClip clip1 = Resources.Load<AudioClip>("AudioClip/Gun/gun1");
        AudioSourceSystem.Set(clip1, SourceType.gun1);

        clip1 = Resources.Load<AudioClip>("AudioClip/Gun/gun2");
        AudioSourceSystem.Set(clip1, SourceType.gun2);

        clip1 = Resources.Load<AudioClip>("AudioClip/Gun/gun3");
        AudioSourceSystem.Set(clip1, SourceType.gun3);

        clip1 = Resources.Load<AudioClip>("AudioClip/Gun/gun4");
        AudioSourceSystem.Set(clip1, SourceType.gun4);

        clip1 = Resources.Load<AudioClip>("AudioClip/Gun/gun5");
        AudioSourceSystem.Set(clip1, SourceType.gun5);

        clip1 = Resources.Load<AudioClip>("AudioClip/Gun/ChangeGun");
        AudioSourceSystem.Set(clip1, SourceType.ChangeGun);
    }
}
