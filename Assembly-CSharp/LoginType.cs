/// <summary>
/// Way the player signed in.
/// </summary>
public enum LoginType
{
    Account,
    Guest,
    WeChat,
    FaceBook,
    Google
}
