using com.think.messages;

/// <summary>
/// The customer service (scene 60042).
/// </summary>
public class CustomerServiceViewScript : SceneViewer
{
    public ServiceProblemListResponse Response { get; set; }
}
