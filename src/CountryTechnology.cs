using UnityEngine;
using com.think.messages;

/// <summary>
/// The technology of the country affairs screen.
/// </summary>
public class CountryTechnology : MonoBehaviour
{
    public PlayerClanKnowledgeResponse Response { get; set; }

    public ClanKnowledgeUpgradeResponse UpgradeResponse { get; set; }

    public ClanKnowledgeRDResponse RDResponse { get; set; }

    public ClanKnowledgeSpeedResponse SpeedResponse { get; set; }
}
