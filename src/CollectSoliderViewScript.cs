using com.think.messages;

/// <summary>
/// The conscription screen (scene 60067).
/// </summary>
public class CollectSoliderViewScript : SceneViewer
{
    public ConscriptResponse Response { get; set; }
}
