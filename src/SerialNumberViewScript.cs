/// <summary>
/// The serial number screen (scene 60206).
/// </summary>
public class SerialNumberViewScript : SceneViewer
{
    public int type;
}
