using com.think.messages;

/// <summary>
/// The king war history (SceneID.KING_HISTORY).
/// </summary>
public class KingHistoryViewScript : SceneViewer
{
    public KingsFightResponse Response { get; set; }
}
