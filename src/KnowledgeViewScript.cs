using com.think.messages;

/// <summary>
/// The knowledge screen (scene 60010).
/// </summary>
public class KnowledgeViewScript : SceneViewer
{
    public PlayerKnowledgeResponse Knowledges { get; set; }

    public PlayerKnowledgeUpgradeResponse Knowledge { get; set; }
}
