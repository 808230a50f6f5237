using com.think.messages;

/// <summary>
/// The building info screen (scene 60002).
/// </summary>
public class BuildInfoViewScript : SceneViewer
{
    public ConstructResponse Response { get; set; }
}
