using com.think.messages;

/// <summary>
/// The cure water screen (scene 60034).
/// </summary>
public class CureWaterViewScript : SceneViewer
{
    public CureWaterResponse Response { get; set; }
}
