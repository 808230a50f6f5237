using com.think.messages;

/// <summary>
/// The plunder screen (scene 50114).
/// </summary>
public class PlunderViewer : SceneViewer
{
    public PlayerTreasuryResponse Response { get; set; }
}
