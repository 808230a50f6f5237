/*
 * Holds the group screen's info response and the outcome of the last dissolution.
 */
using com.think.messages;

/// <summary>
/// The group (GVE) screen (scene 60014).
/// </summary>
public class GroupViewScript : SceneViewer
{
    public Player_GVE_InfoResponse ListInfoResponse { get; set; }

    public int DissolvedInstanceId { get; private set; }

    public bool IsDissolved { get; private set; }

    /// <summary>
    /// Records both values at once; they keep their last setting until called again.
    /// </summary>
    public void Dissolution(int instanceId, bool isDissolved)
    {
        DissolvedInstanceId = instanceId;
        IsDissolved = isDissolved;
    }
}
