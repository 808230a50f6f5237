using com.think.messages;

/// <summary>
/// The formation screen (scene 60005).
/// </summary>
public class MatrixViewScript : SceneViewer
{
    public EmbattleListResponse EmbattleListResponse { get; set; }
}
