using com.think.messages;

/// <summary>
/// The general fire screen (scene 50006).
/// </summary>
public class GeneralFireViewer : SceneViewer
{
    public PublicResponse Response { get; set; }
}
