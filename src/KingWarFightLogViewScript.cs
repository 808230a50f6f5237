using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The king war duel schedule (SceneID.KING_FIGHT_LOG).
/// </summary>
public class KingWarFightLogViewScript : SceneViewer
{
    public List<KingsFightLogResponse> Response { get; set; }
}
