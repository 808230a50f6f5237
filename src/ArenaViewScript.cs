using com.think.messages;

/// <summary>
/// The arena (scene 50109).
/// </summary>
public class ArenaViewScript : SceneViewer
{
    public RankingResponse Response { get; set; }
}
