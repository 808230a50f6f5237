// Stand-in for the platform's statistics SDK: records each call and does nothing else.
using System.Collections.Generic;

public class AndroidGameSdk
{
    /// <summary>
    /// The last calls, oldest first.
    /// </summary>
    public static List<(int type, string[] keys, object[] values)> calls = new List<(int, string[], object[])>();

    public static void enterUI(int type, string[] keys, object[] values)
    {
        calls.Add((type, keys, values));
        if (calls.Count > 20)
        {
            calls.RemoveAt(0);
        }
    }
}
