using com.think.messages;

/// <summary>
/// The turntable (scene 60094).
/// </summary>
public class TurntableViewScript : SceneViewer
{
    public TurnplateResponse Response { get; set; }

    public TurnplateRankingListResponse RankListResponse { get; set; }
}
