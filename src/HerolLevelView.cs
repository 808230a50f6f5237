using com.think.messages;

/// <summary>
/// The hero (boss) levels (scene 60022).
/// </summary>
public class HerolLevelView : SceneViewer
{
    public BossDungeonGeneralListResponse BossDungeonListResponse { get; set; }

    public BossDungeonGeneralResponse BossDungeonResponse { get; set; }
}
