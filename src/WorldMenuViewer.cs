using com.think.messages;

/// <summary>
/// The expedition menu (scene 60088).
/// </summary>
public class WorldMenuViewer : SceneViewer
{
    public ExpeditionMenuResponse Response { get; set; }
}
