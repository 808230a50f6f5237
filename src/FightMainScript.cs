using UnityEngine;
using com.think.messages;

/// <summary>
/// The player's part of the country fight map: the buffs.
/// </summary>
public class FightMainScript : MonoBehaviour
{
    public ClanFightPlayerBuffResponse BuffResponse { get; set; }

    public ClanFightPlayerBuffListResponse BuffListResponse { get; set; }
}
