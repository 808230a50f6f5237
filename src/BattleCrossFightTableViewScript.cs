using com.think.messages;

/// <summary>
/// The cross-server war table (scene 60912).
/// </summary>
public class BattleCrossFightTableViewScript : SceneViewer
{
    public NewCrossServerKingsFightTableResponse Response { get; set; }
}
