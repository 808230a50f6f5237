using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The cross-server war records or foes (scene 60913).
/// </summary>
public class BattleCrossRecordSelfScript : SceneViewer
{
    public static int typeFight;

    public List<NewCrossServerKingsFightLogResponse> ListLog { get; set; }
}
