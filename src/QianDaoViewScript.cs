using com.think.messages;

/// <summary>
/// The sign-in screen (scene 60045).
/// </summary>
public class QianDaoViewScript : SceneViewer
{
    public QianDaoResponse Response { get; set; }
}
