using com.think.messages;

/// <summary>
/// The king war ranking (SceneID.KING_WAR).
/// </summary>
public class KingWarRankViewScript : SceneViewer
{
    public KingsFightResponse Response { get; set; }
}
