using com.think.messages;

/// <summary>
/// A player's plunder map (scene 60231).
/// </summary>
public class PlunderPlayerViewer : SceneViewer
{
    public bool IsSelf { get; set; }

    public int CdTime { get; set; }

    public PlayerNewPlunderMapResponse Response { get; set; }
}
