using com.think.messages;

/// <summary>
/// The activity list (scene 60029).
/// </summary>
public class ActiveteListViewScript : SceneViewer
{
    public ListActivityResponse Response { get; set; }
}
