using System;
using com.think.io;
using UnityEngine;

public class Utils
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    /// <summary>
    /// Instantiates the prefab under the parent, at local zero with scale one.
    /// </summary>
    public static GameObject getInst(GameObject parent, UnityEngine.Object prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }

    /// <summary>
    /// Connects the game to the server at host and port.
    /// </summary>
    public static void ConnectToServer(string host, int port)
    {
        SocketClient.instance.Connect(host, port);
    }

    public static string replace(string text, string key, string value)
    {
        return text.Replace(key, value);
    }

    /// <summary>
    /// Milliseconds since 1970.
    /// </summary>
    public static long getCurrentTime()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
