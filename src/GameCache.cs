using System.Collections.Generic;
using com.think.messages;
using LitJson;

/// <summary>
/// What the client keeps between screens.
/// </summary>
public static class GameCache
{
    /// <summary>
    /// The last tab chosen in each scene.
    /// </summary>
    public static Dictionary<int, byte> SceneNavipaneIndexs = new Dictionary<int, byte>();

    public const string USER_NAME_KEY = "USER_NAME";
    public const string PASS_WORD_KEY = "PASS_WORD";

    public static string userName;
    public static string userPassword;
    public static bool hasOldAccount;

    /// <summary>
    /// The chosen server: its id and the response that names its host and port.
    /// </summary>
    public static int server_id;
    public static ServerResponse sResponse;

    public static string generalVersion = "1.0";

    public static bool IsInGame;
    public static bool HadRole;
    public static bool IsFirstRole;
    public static int playerUserid;
    public static int accountId;
    public static int tempCountryId;

    /// <summary>
    /// The last guide step the player reached.
    /// </summary>
    public static int lastestGuideId;

    public static PlayerStrategyListResponse playerStrategy;

    public static PlayerCityResponse playerCities;

    public static PlayerFightResponse fightResp;
    public static LegionFightResponse legionFightResponse;

    public static bool IsNewDungeon;
    public static DungeonMapResponse dungeonMapResponse;
    public static AwardBoxListRensponse AwardResponse;
    public static Player_GVE_InfoListResponse gveInfoResponse;

    public static List<AwardMenuResponse> awards = new List<AwardMenuResponse>();

    /// <summary>
    /// Boss data that arrived before the boss screen was open.
    /// </summary>
    public static BossFightMenuResponse bossFightMenuResponse;
    public static BossFightSynopsisListResponse bossFightSynopsisListResponse;
    public static BossFightPeopleNumberResponse bossFightPeopleNumberResponse;

    public static PlayerRecruitGeneralResponse RecruitGeneralList;

    /// <summary>
    /// Country fight data that arrived before the fight map was open.
    /// </summary>
    public static bool IsWorldMap;
    public static ClanFightMapResponse FightMapResponse;
    public static ClanFightPlayerBuffListResponse FightBuffList;

    public static BloodyBattleResponse BloodyBattle;
    public static MorrowAwardListResponse MorrowAward;

    /// <summary>
    /// The kinds of an equipment wash response (its resType).
    /// </summary>
    public enum EquipmentWashType
    {
        EquipmentWashBaseData = 0,
        EquipmentWashOpen = 1,
        EquipmentNormalWash = 2,
        EquipmentWashUpgrade = 3,
        EquipmentBatchWash = 4,
        EquipmentCompleteBatchWash = 5,
        WashStoneShop = 6,
    }

    /// <summary>
    /// Attribute id to its name, from the PropertiesName file.
    /// </summary>
    public static Dictionary<int, string> PropertiesNameMapping = LoadPropertiesName();

    static Dictionary<int, string> LoadPropertiesName()
    {
        Dictionary<int, string> names = new Dictionary<int, string>();
        JsonData jd = JsonMapper.ToObject(SceneManager.Instance.versionController.loadText("PropertiesName"));
        foreach (string key in jd.Keys)
        {
            names[int.Parse(key)] = jd[key].ToString();
        }
        return names;
    }
}
