using com.think.messages;

/// <summary>
/// The cross-server war, match stage (scene 60611).
/// </summary>
public class CrossServerWar1ViewScript : SceneViewer
{
    public NewCrossServerKingsFightResponse Response { get; set; }
}
