/*
 * Carries the username and password entered for an account login.
 */
using UnityEngine;
using strange;
using strange.extensions.signal.impl;
public class AccountLoginSignalArgs
{
    public string Username;
    public string Password;

}
