using com.think.messages;

/// <summary>
/// The dice game (scene 60090).
/// </summary>
public class TouZiViewScript : SceneViewer
{
    public RollDiceResponse Response { get; set; }
}
