/*
 * Holds a single LoginType field.
 */
using UniRx;
using UnityEngine;

public class LobbyModel
{
    public LoginType LoginType;
}
