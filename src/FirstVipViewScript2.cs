using com.think.messages;

/// <summary>
/// The first recharge awards (scene 60077).
/// </summary>
public class FirstVipViewScript2 : SceneViewer
{
    public OpenPayAwardResponse Response { get; set; }
}
