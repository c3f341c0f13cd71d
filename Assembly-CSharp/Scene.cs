/// <summary>
/// Scenes whose texts LanguageMgr refreshes when the language changes.
/// </summary>
public enum Scene
{
    Game,
    Lobby
}
