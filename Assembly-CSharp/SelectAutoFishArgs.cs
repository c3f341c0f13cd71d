/*
 * Carries a fish config id and whether that entry is selected or deselected.
 */
using UnityEngine;
using strange;
using strange.extensions.signal.impl;

public class SelectAutoFishArgs
{
    public bool IsSelect;
    public int FishConfigID;
}
