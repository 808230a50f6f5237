using com.think.messages;

/// <summary>
/// The wash-point screen (scene 60004).
/// </summary>
public class CultureViewScript : SceneViewer
{
    public PlayerWashPointResponse WashPoint { get; private set; }

    public void UpdateView(PlayerWashPointResponse r) { WashPoint = r; }
}
