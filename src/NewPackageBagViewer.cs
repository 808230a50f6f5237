/// <summary>
/// The new bag screen (scene 60072).
/// </summary>
public class NewPackageBagViewer : SceneViewer
{
    public void UpdateUnLock() { }
}
