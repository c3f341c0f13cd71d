/// <summary>
/// Holds two string constants, UIAB and SceneAB, for code elsewhere in the program to share.
/// </summary>
public class Consts
{
    public const string UIAB = "uiab";
    public const string SceneAB = "sceneab";
}
