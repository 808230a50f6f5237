using com.think.messages;

/// <summary>
/// The investiture (scene 60204).
/// </summary>
public class InvestitureViewSript : SceneViewer
{
    public InvestitureResponse Response { get; set; }
}
