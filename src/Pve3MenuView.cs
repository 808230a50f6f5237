using com.think.messages;

/// <summary>
/// The bloody battle menu (scene 60501).
/// </summary>
public class Pve3MenuView : SceneViewer
{
    public BloodyBattleCheckpointResponse Checkpoint { get; private set; }

    public void updateMenuItem(BloodyBattleCheckpointResponse r) { Checkpoint = r; }
}
