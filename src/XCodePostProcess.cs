/*
 * Writes messages to the Unity console, each prefixed with "PostProcess: ".
 */
using UnityEngine;
using System.Diagnostics;

public static class XCodePostProcess
{
    /// <summary>
    /// Log
    /// </summary>
    public static void Log(string message)
    {
        // Fully qualified because System.Diagnostics also declares a Debug class.
        UnityEngine.Debug.Log("PostProcess: " + message);
    }
}
