using com.think.messages;

/// <summary>
/// The country influence introduction (scene 60058).
/// </summary>
public class CountyIntroduceViewScript : SceneViewer
{
    public WorldMapInfluenceResponse Response { get; set; }
}
