using com.think.messages;

/// <summary>
/// The exclusive ordnance screen (scene 60202).
/// </summary>
public class ExclusiveOrdnanceViewScript : SceneViewer
{
    public OrdnanceBagResponse TempOrdnanceResponse { get; set; }

    public ExclusiveOrdnanceTrainResponse ExclusiveResponse { get; set; }
}
