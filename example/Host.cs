using System;
using UnityEngine;

/// <summary>
/// Does the Unity editor's part for a host: builds objects, runs frames, clicks.
/// </summary>
public static class Host
{
    public static GameObject Go(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    public static T Add<T>(GameObject parent, string name) where T : Component
    {
        return Go(name, parent).AddComponent<T>();
    }

    public static T[] Many<T>(GameObject parent, string name, int n) where T : Component
    {
        T[] items = new T[n];
        for (int i = 0; i < n; i++)
        {
            items[i] = Add<T>(parent, name + i);
        }
        return items;
    }

    public static void Click(Component c)
    {
        c.gameObject.SendMessage("OnClick");
    }

    public static void Frames(int n)
    {
        Engine.RunFrames(n);
    }

    /// <summary>
    /// Runs frames until the condition holds (answers cross a real socket), at most timeoutMs.
    /// </summary>
    public static bool FramesUntil(Func<bool> condition, int timeoutMs)
    {
        DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
        while (!condition())
        {
            if (DateTime.Now > end)
            {
                return false;
            }
            Engine.RunFrame();
            System.Threading.Thread.Sleep(2);
        }
        return true;
    }
}
