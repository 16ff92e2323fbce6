/// <summary>
/// Game log: joins its arguments and writes them through UnityEngine.Debug.
/// </summary>
public static class DebugEx
{
    public static void Log(params object[] args)
    {
        UnityEngine.Debug.Log(string.Concat(args));
    }

    public static void LogError(params object[] args)
    {
        UnityEngine.Debug.LogError(string.Concat(args));
    }
}
