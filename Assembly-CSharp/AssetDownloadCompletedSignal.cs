using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the asset version once the assets are ready, to go on to the lobby.
/// </summary>
public class AssetDownloadCompletedSignal : Signal<int> {}
