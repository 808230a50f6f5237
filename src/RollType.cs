/// <summary>
/// What releases locked scenes: a packet from the server releases those waiting for net data.
/// </summary>
public enum RollType
{
    Packet = (int)LockSceneType.NetData,
}
