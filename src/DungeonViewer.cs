using com.think.messages;

/// <summary>
/// The dungeon map (scene 50104).
/// </summary>
public class DungeonViewer : SceneViewer
{
    public DungeonModelResponse DungeonModelResponse { get; set; }

    public DungeonMapResponse Response { get; set; }
}
