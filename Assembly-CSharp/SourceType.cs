/// <summary>
/// Audio channels of AudioSourceService, one clip each. The gun sounds are named like the gun
/// objects (Gun parses its object name). RequestPlayFishBeHitAudioHandler picks the fish voices
/// by number, so Boy0a to Fish5 keep the values 6 to 15 (the numbers of their clip files plus 6).
/// </summary>
public enum SourceType
{
    Null = 0,
    BGM = 1,
    ClickSound = 2,
    ChangeGun = 3,
    Settle = 4,
    Timer = 5,
    Boy0a = 6,
    Boy1ohNO = 7,
    Boy2ShuiBuYaoA = 8,
    Boy3zheBuShiZhenDeBa = 9,
    Girl4Hen = 10,
    Girl5qifuwo = 11,
    Girl6taoyan = 12,
    Fish2 = 13,
    Fish4 = 14,
    Fish5 = 15,
    HongBao = 16,
    NoBullet = 17,
    BossAttack = 18,
    gun1 = 19,
    gun2 = 20,
    gun3 = 21,
    gun4 = 22,
    gun5 = 23
}
