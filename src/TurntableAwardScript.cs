using com.think.messages;

/// <summary>
/// The turntable award (SceneID.TURNTABLE_AWARD).
/// </summary>
public class TurntableAwardScript : SceneViewer
{
    public TurntableResponse Response { get; set; }
}
