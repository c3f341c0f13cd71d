/// <summary>
/// Payment channel the player chose for a purchase.
/// </summary>
public enum PayType
{
    WeChat,
    Google,
    Alipay
}
