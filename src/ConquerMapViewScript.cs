using System.Collections.Generic;

/// <summary>
/// The conquer map (scene 50110), which shows the world-collect warnings.
/// </summary>
public class ConquerMapViewScript : SceneViewer
{
    public List<string> HelpTips { get; } = new List<string>();

    public void AddHelpMM(string tip) { HelpTips.Add(tip); }
}
