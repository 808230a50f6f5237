using com.think.messages;

/// <summary>
/// The plunder entrance (scene 60230).
/// </summary>
public class PlunderEntranceViewer : SceneViewer
{
    public NewPlunderResponse Response { get; set; }
}
