using com.think.messages;

/// <summary>
/// The collection screen (scene 60009).
/// </summary>
public class CollectionViewScript : SceneViewer
{
    public CollectResponse Response { get; set; }
}
