using com.think.messages;

/// <summary>
/// The daily activity (SceneID.DAILY_ACTIVITY).
/// </summary>
public class DialySceneView : SceneViewer
{
    public ActiveDegreeResponse Response { get; set; }
}
