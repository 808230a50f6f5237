using com.think.messages;

/// <summary>
/// The system announcements (scene 60069).
/// </summary>
public class AnnouncementViewer2 : SceneViewer
{
    public SystemAnnouncesResponse Response { get; set; }
}
