using com.think.messages;

/// <summary>
/// The general recruit screen (scene 60017).
/// </summary>
public class GeneralRecruitViewScript : SceneViewer
{
    public PlayerRecruitGeneralResponse Response { get; set; }
}
