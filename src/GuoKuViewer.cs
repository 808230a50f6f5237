using com.think.messages;

/// <summary>
/// The treasury (scene 60070).
/// </summary>
public class GuoKuViewer : SceneViewer
{
    public TreasuryResponse Respone { get; set; }
}
