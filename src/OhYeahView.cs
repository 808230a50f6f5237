/// <summary>
/// The reward notice (scene 60502).
/// </summary>
public class OhYeahView : SceneViewer
{
    public string RewardName { get; set; }

    public string RewardDesc { get; set; }
}
