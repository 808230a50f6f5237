/*
 * Holds four responses for the knockout stage screen as settable properties that other code fills;
 * the class itself reads none of them.
 */
using com.think.messages;

/// <summary>
/// The cross-server war, knockout stage (scene 60612).
/// </summary>
public class CrossServerWar2ViewScript : SceneViewer
{
    public NewCrossServerKingsWeedOutResponse Response { get; set; }

    public NewCrossServerKingsWeedOutResultResponse WeedOutResponse { get; set; }

    public FightResultConfirmResponse ScoreResponse { get; set; }

    public RefreshFoeResponse RefightResponse { get; set; }
}
