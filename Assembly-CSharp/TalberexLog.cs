/*
 * Log takes a message and does nothing with it.
 */
using UnityEngine;

public static class TalberexLog
{
    public static void Log(string message)
    {
    }
}
