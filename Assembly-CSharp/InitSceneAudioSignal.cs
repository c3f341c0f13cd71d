using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the scene name after a scene load, to set up that scene's audio.
/// </summary>
public class InitSceneAudioSignal : Signal<string> {}
