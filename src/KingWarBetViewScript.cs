using com.think.messages;

/// <summary>
/// The king war bets (SceneID.KING_BET).
/// </summary>
public class KingWarBetViewScript : SceneViewer
{
    public BetMsgResponse Response { get; set; }
}
