using com.think.messages;

/// <summary>
/// The dungeon auto-fight screen (scenes 60216 and 60217).
/// </summary>
public class DungeonAutoFightViewScript : SceneViewer
{
    public DungeonFightResponse FResponse { get; set; }
}
