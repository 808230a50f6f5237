using com.think.messages;

/// <summary>
/// The pay records (scene 60082).
/// </summary>
public class PayLogViewer : SceneViewer
{
    public PayRecordListResponse Response { get; set; }
}
