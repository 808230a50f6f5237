/*
 * Sends each log message to Unity's console through a single static method.
 */
using UnityEngine;

public class Logger
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }
}
