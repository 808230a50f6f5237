using com.think.messages;

/// <summary>
/// The plunder map (scene 60232).
/// </summary>
public class PlunderMapView : SceneViewer
{
    public int cdTime;

    public NewPlunderPlayerResponse Response { get; set; }
}
