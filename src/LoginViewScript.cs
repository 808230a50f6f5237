/*
 * Holds the login screen's server response; each assignment through SResponse also stores the same
 * value in GameCache.sResponse.
 */
using com.think.messages;

/// <summary>
/// The login screen (scene 50101).
/// </summary>
public class LoginViewScript : SceneViewer
{
    public ServerResponse SResponse
    {
        get { return sResponse; }
        set
        {
            sResponse = value;
            GameCache.sResponse = value;
        }
    }

    private ServerResponse sResponse;
}
