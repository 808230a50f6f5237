using System.Collections.Generic;

/// <summary>
/// The conquer map (scene 50110): the world map, which also shows the world-collect warnings.
/// </summary>
public class ConquerMapViewScript : MapScene
{
    public List<string> HelpTips { get; } = new List<string>();

    public void AddHelpMM(string tip) { HelpTips.Add(tip); }
}
