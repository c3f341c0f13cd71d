using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with a scene name, to load that scene.
/// </summary>
public class RequestLoadSceneSignal : Signal<string> {}
