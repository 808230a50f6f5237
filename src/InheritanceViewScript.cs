using com.think.messages;

/// <summary>
/// The inheritance screen (scene 60118).
/// </summary>
public class InheritanceViewScript : SceneViewer
{
    public InheritResponse Response { get; set; }
}
