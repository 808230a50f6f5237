/*
 * Builds typed request messages for the server and wraps each one, with its request type number,
 * in a RequestWrapper. The Send methods and GetQuestRequest queue the wrapper on QueueCache at
 * once. GetEnterGameRequest and GetPlayerCityRequest only return it through an out parameter and
 * leave sending to the caller.
 */
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

/// <summary>
/// Builds each request and hands it to QueueCache. The constants are the request type numbers.
/// </summary>
public class RequestFactory
{
    public const int ENTER_GAME = 1006;
    public const int PLAYER_CITY = 1011;
    public const int QUEST = 1020;
    public const int TOP = 1184;
    public const int PLAYER_STRATEGY = 1126;
    public const int STORE = 1030;
    public const int PLAYER_STAR_BAG = 1195;

    /// <summary>
    /// Every queued request goes through here, so the caller's choice of constant alone decides
    /// which type number travels with the message.
    /// </summary>
    static void send(int type, TBase request)
    {
        QueueCache.instance.sendRequest(new RequestWrapper(type, request));
    }

    public static void SendTopRequest(int type)
    {
        TopRequest request = new TopRequest();
        request.Type = type;
        send(TOP, request);
    }

    public static void SendPlayerStrategyRequest(int type, int strategyId, int num)
    {
        PlayerStrategyRequest request = new PlayerStrategyRequest();
        // Type is narrowed to sbyte, so only values from -128 to 127 keep their value; 200, for
        // instance, wraps to -56.
        request.Type = (sbyte)type;
        request.Strategy_id = strategyId;
        request.Num = num;
        send(PLAYER_STRATEGY, request);
    }

    public static void SendStoreRequest(int type, int instanceId, int num)
    {
        StoreRequest request = new StoreRequest();
        request.Type = (sbyte)type;
        request.Instance_id = instanceId;
        request.Num = num;
        send(STORE, request);
    }

    public static void SendPlayerStarBagRequest(int type, int starId, int targetStarId, int generalId)
    {
        PlayerStarBagRequest request = new PlayerStarBagRequest();
        request.Type = (sbyte)type;
        request.Star_id = starId;
        request.Target_star_id = targetStarId;
        request.General_id = generalId;
        send(PLAYER_STAR_BAG, request);
    }

    /// <summary>
    /// Unlike the Send methods, this queues nothing; the caller receives the wrapper in rp and
    /// decides when to send it.
    /// </summary>
    public static void GetEnterGameRequest(out RequestWrapper rp, int clientType, string version)
    {
        EnterGameRequest request = new EnterGameRequest();
        request.Client_type = clientType;
        request.Version = version;
        rp = new RequestWrapper(ENTER_GAME, request);
    }

    public static void GetPlayerCityRequest(out RequestWrapper rp, int type, int cityId)
    {
        PlayerCityRequest request = new PlayerCityRequest();
        request.Type = type;
        request.City_id = cityId;
        rp = new RequestWrapper(PLAYER_CITY, request);
    }

    /// <summary>
    /// Despite its Get prefix, this queues the request at once, like the Send methods.
    /// </summary>
    public static void GetQuestRequest(int type, int questType, int questId)
    {
        QuestRequest request = new QuestRequest();
        request.Type = (sbyte)type;
        request.Quest_type = questType;
        request.Quest_id = questId;
        send(QUEST, request);
    }
}
