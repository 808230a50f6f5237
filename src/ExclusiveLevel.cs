using com.think.messages;

/// <summary>
/// The doors map (scene 60620).
/// </summary>
public class ExclusiveLevel : SceneViewer
{
    public DoorsMapResponse Response { get; set; }

    public DoorsSweepResponse DsResponse { get; set; }
}
