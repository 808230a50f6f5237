/// <summary>
/// The bag screen (scene 60007).
/// </summary>
public class PackageViewScript : SceneViewer
{
    public void UpdateUnLock() { }
}
