using System.Collections.Generic;

/// <summary>
/// The helper who tells the player the world's news.
/// </summary>
public class HelpMMScript
{
    /// <summary>
    /// News that came while no map screen was open to tell it.
    /// </summary>
    public static List<string> listTips = new List<string>();
}
