using UnityEngine;

/// <summary>
/// The game's own log
/// </summary>
public static class DebugNew
{
    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}
