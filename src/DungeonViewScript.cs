/*
 * Holds the dungeon screen's model response and helper tips.
 */
using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The dungeon screen (scene 50104).
/// </summary>
public class DungeonViewScript : SceneViewer
{
    public List<string> HelpTips { get; } = new List<string>();

    public DungeonModelResponse DungeonResponse { get; set; }

    /// <summary>
    /// Appends in arrival order; the list is never replaced and nothing here removes tips.
    /// </summary>
    public void AddHelpMM(string tip) { HelpTips.Add(tip); }

    public void initViewInfo() { }
}
