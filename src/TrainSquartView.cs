using com.think.messages;

/// <summary>
/// The squad training screen (scene 60037).
/// </summary>
public class TrainSquartView : SceneViewer
{
    public PlayerTrainListResponse TrainResponse { get; set; }
}
