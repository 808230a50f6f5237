using com.think.messages;

/// <summary>
/// A door's monsters (scene 60622).
/// </summary>
public class ExclusiveLevelSelect : SceneViewer
{
    public DoorsMonsterResponse Response { get; set; }
}
