/// <summary>
/// The awards (scene 60060).
/// </summary>
public class AwardsViewScript : SceneViewer
{
    public void Init() { }
}
