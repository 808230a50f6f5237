using com.think.messages;

/// <summary>
/// The turntable ranking (scene 60095).
/// </summary>
public class TurntableRankViewScript : SceneViewer
{
    public TurnplateRankingListResponse Response { get; set; }
}
