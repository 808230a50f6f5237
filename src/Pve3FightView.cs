using com.think.messages;

/// <summary>
/// The bloody battle fight (scene 50127).
/// </summary>
public class Pve3FightView : SceneViewer
{
    public BloodyBattleEmbattleResponse EmbattleResponse { get; set; }

    public BloodyBattleResponse Response { get; set; }
}
