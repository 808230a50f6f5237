using UnityEngine;

public class MyTool
{
    /// <summary>
    /// Logs a click: the object clicked and the receiver it reports to.
    /// </summary>
    public static void SendLog(GameObject receiver, GameObject clicked)
    {
        Logger.Log("click " + clicked.name + (receiver != null ? " -> " + receiver.name : string.Empty));
    }
}
