using strange.extensions.signal.impl;
using UnityEngine;

/// <summary>
/// Dispatched with the object that holds the actors of the offline game, to set them up.
/// </summary>
public class InitializeActorsSignal : Signal<GameObject> {}
