using com.think.messages;

/// <summary>
/// The material collection map (scene 60031).
/// </summary>
public class MaterialCollectionViewScript : SceneViewer
{
    public MapItemsListResponse Response { get; set; }
}
