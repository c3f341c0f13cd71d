namespace Flappy.UI
{
    /// <summary>
    /// Phones whose screen has a notch that an adaptive page keeps its content clear of.
    /// </summary>
    public enum PhoneType
    {
        IPhoneX,
        AndroidBang,
    }
}
