using com.think.messages;

/// <summary>
/// The king war info (SceneID.KING_INFO).
/// </summary>
public class KingWarInfoViewScript : SceneViewer
{
    public KingsFightResponse Response { get; set; }
}
