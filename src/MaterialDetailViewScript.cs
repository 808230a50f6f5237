using com.think.messages;

/// <summary>
/// A map's materials (scene 60052).
/// </summary>
public class MaterialDetailViewScript : SceneViewer
{
    public PlayerMapItemsResponse Response { get; set; }
}
