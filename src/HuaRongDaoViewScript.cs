using com.think.messages;

/// <summary>
/// The peach picking (scene 60091).
/// </summary>
public class HuaRongDaoViewScript : SceneViewer
{
    public PickPeachResponse Response { get; set; }
}
