using com.think.messages;

/// <summary>
/// The dungeon war list (scene 60048).
/// </summary>
public class PropleDungeonListScript : SceneViewer
{
    public DungeonWarListResponse Response { get; set; }
}
