/*
 * Holds the exit screen's adviser tip config, sign-in count and award list response.
 */
using com.think.messages;

/// <summary>
/// The exit screen (SceneID.EXIT_GAME).
/// </summary>
public class ExitViewScript : SceneViewer
{
    public ExitAdviserTipConfig ExitConfig { get; private set; }

    public int QianDaoCount { get; private set; }

    public MorrowAwardListResponse Response { get; set; }

    /// <summary>
    /// Sets both together; their setters are private, so this is the one way to change them.
    /// </summary>
    public void setExitConfig(ExitAdviserTipConfig config, int qianDaoCount)
    {
        ExitConfig = config;
        QianDaoCount = qianDaoCount;
    }
}
