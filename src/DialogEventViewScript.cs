using com.think.messages;

/// <summary>
/// The dialog event (scene 60117).
/// </summary>
public class DialogEventViewScript : SceneViewer
{
    public SkipHintResponse Response { get; set; }
}
