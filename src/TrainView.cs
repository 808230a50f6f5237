using com.think.messages;

/// <summary>
/// The training screen (scene 60003).
/// </summary>
public class TrainView : SceneViewer
{
    public PlayerTrainResponse Response { get; set; }

    public PlayerTrainListResponse Responses { get; set; }
}
