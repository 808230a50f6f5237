using com.think.messages;

/// <summary>
/// The GVG battle (scene 50123).
/// </summary>
public class GvgSceneView : SceneViewer
{
    public GVGObjectResponse ObjectResponse { get; set; }

    public GVGFightResponse FightResponse { get; set; }

    public GVGActionResponse ActionResponse { get; set; }
}
