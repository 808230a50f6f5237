using UnityEngine;
using com.think.messages;

/// <summary>
/// The players of a team dungeon.
/// </summary>
public class TeamListScript : MonoBehaviour
{
    public PersonsDungeonPlayersListResponse playerListResponse;

    public PersonsDungeonPlayersResponse PlayerResponse { get; set; }
}
