using com.think.messages;

/// <summary>
/// The king war sign-up (SceneID.KING_SIGN).
/// </summary>
public class KingSignUpViewScript : SceneViewer
{
    public KingsFightResponse Response { get; set; }
}
