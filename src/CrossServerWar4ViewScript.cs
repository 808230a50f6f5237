using com.think.messages;

/// <summary>
/// The cross-server war score ranking (scene 60614).
/// </summary>
public class CrossServerWar4ViewScript : SceneViewer
{
    public ScoreRankResponse ScoreResponse { get; set; }
}
