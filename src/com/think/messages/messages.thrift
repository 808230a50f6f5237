namespace netstd com.think.messages
// Messages the client reads (fields as the code uses them), then the requests it sends.
struct ServerResponse { 1: i32 server_id, 2: string remote_host, 3: i32 remote_port, 4: string server_name }
struct ServerListResponse { 1: i32 resType }
struct AccountResponse { 1: string userName, 2: string password }
struct LoginResponse { 1: string sessionId, 2: i32 serverId }
struct PlayerResponse { 1: i32 user_id, 2: i32 account_id, 3: i32 clan, 4: string userName, 5: i32 playerLevel, 6: i32 fighting_capacity, 7: i32 ranking_id, 8: i32 map_id, 9: i32 gold, 10: i32 vipLvl }
struct EnterGameResponse { 1: PlayerResponse player, 2: i32 opration_id, 3: i32 ui_id }
struct GeneralResponse { 1: i32 general_id, 2: GeneralPeirasmosResponse generalPeirasmos, 3: StarDetailResponse generalStar }
struct GeneralListResponse {}
struct PlayerBagResponse {}
struct ItemDetailResponse {}
struct BagResponse { 1: ItemDetailResponse itemDetail }
struct EquipmentIntensifyResponse { 1: BagResponse bagResponse }
struct PlayerKnowledgeResponse {}
struct PlayerKnowledgeUpgradeResponse {}
struct PlayerBagItemUpdateResponse {}
struct PlayerBagItemsUpdateListResponse { 1: list<PlayerBagItemUpdateResponse> itemsList }
struct PlayerFightResponse {}
struct WarningResponse { 1: i32 type, 2: string warningContent }
struct ConstructResponse { 1: i32 constructType }
struct PlayerCityResponse { 1: list<ConstructResponse> constructResponseList }
struct CDTimeResponse {}
struct CDTimeListResponse {}
struct RecruitGeneralResponse { 1: bool isRecruit, 2: bool isSuccess, 3: GeneralResponse general, 4: i32 general_id }
struct ConfirmmationResponse { 1: i32 requestType }
struct EmbattleListResponse {}
struct UpdatePlayerAttributeResponse { 1: i32 attribute_id, 2: i32 attribute_value, 3: i64 attribute_value_long, 4: string attribute_str }
struct UpdatePLayerAttributeListResponse { 1: list<UpdatePlayerAttributeResponse> attrList }
struct BagOpenCellResponse { 1: i32 index }
struct PlayerWashPointResponse {}
struct UpdateGeneralAttributeResponse {}
struct LegionFightResponse {}
struct DungeonModelResponse { 1: i32 dungeonId, 2: i32 dungeonMapID }
struct DungeonMapResponse { 1: i32 currentDungeonId, 2: list<DungeonModelResponse> dungeonModelResponseList }
struct DungeonGeneralModelResponse {}
struct DungeonGeneralListResponse {}
struct Player_GVE_InfoListResponse {}
struct Player_GVE_InfoResponse {}
struct GVE_DissolutionResponse { 1: i32 instance_id, 2: i32 type }
struct CollectResponse { 1: CDTimeResponse cdTimeResponse }
struct PlayerTrainResponse {}
struct PlayerTrainListResponse { 1: i32 type }
struct DungeonFightResponse {}
struct ConscriptResponse {}
struct FoodResponse { 1: i32 multiple, 2: i32 tradeVolume, 3: i32 maxTradeVolume, 4: i32 applanet, 5: i32 market }
struct QuestResponse {}
struct QuestProgressResponse {}
struct QuestListResponse {}
struct RankingResponse { 1: CDTimeResponse cdTime }
struct QuestNotifyResponse {}
struct HeroRankingResponse {}
struct ItemSynthesizeMaterialResponse {}
struct BossDungeonGeneralListResponse {}
struct BossDungeonGeneralResponse {}
struct DungeonGeneralResponse {}
struct OrdnanceBusinessmanResponse {}
struct OrdnanceBagResponse { 1: i32 containerType }
struct PlayerOrdnanceBagResponse { 1: i32 type }
struct DeletePlayerOrdnanceResponse { 1: i32 containerType }
struct ListExchangeOrdnanceResponse {}
struct ListDeletePlayerOrdnanceResponse { 1: i32 containerType }
struct PlayerYiJianOrdnanceBagResponse {}
struct UIHintResponse { 1: i32 uiID, 2: string warningContent, 3: string icon, 4: i32 index }
struct ListActivityResponse {}
struct BossFightMenuResponse { 1: string bossName, 2: string icon, 3: i32 maxHp, 4: i32 hp, 5: i32 effect, 6: i32 player_hp }
struct BossFightResponse { 1: i32 boss_hp }
struct ListPlayerBossFightResponse {}
struct BossFightResultResponse {}
struct PlayerBossFightHarmResponse {}
struct PlayerBossFightResponse {}
struct BossFightTheEndResponse { 1: string result }
struct ShortMsgResponse {}
struct ShortMsgListResponse { 1: list<ShortMsgResponse> shortMsgResponseList }
struct MapItemsListResponse {}
struct AwardMenuResponse { 1: i32 award_type }
struct AwardMenuListResponse { 1: list<AwardMenuResponse> awardMenuList }
struct HaremResponse {}
struct HaremListResponse {}
struct HaremOperateResponse {}
struct HaremOperateListResponse {}
struct AwardBoxListRensponse {}
struct CureWaterResponse {}
struct BossFightSynopsisListResponse {}
struct UpdateGeneralAttributeListResponse { 1: list<UpdateGeneralAttributeResponse> attrList }
struct UniqueSkillResponse {}
struct UniqueSkillGroupResponse {}
struct UniqueSkillListResponse {}
struct ServiceProblemListResponse {}
struct UpdateGeneralPropertyResponse {}
struct UpdateGeneralPropertyListResponse {}
struct UIHintListResponse { 1: i32 uiID, 2: list<UIHintResponse> uiHintList }
struct StoreResponse { 1: i32 instanceID }
struct StoreListResponse { 1: i32 list_type }
struct StoreUpdateResponse {}
struct QianDaoResponse {}
struct PersonsDungeonPlayersResponse {}
struct PersonsDungeonPlayersListResponse {}
struct PersonsDungeonUpdateNumberResponse {}
struct PersonsDungeonResponse {}
struct PersonsDungeonDeleteResponse { 1: i32 dungeon_instance_id }
struct DungeonWarListResponse {}
struct PersonsDungeonListResponse {}
struct OprationNotifyResponse {}
struct OprationNotifyListResponse {}
struct PlayerStrategyResponse { 1: i32 strategy_id, 2: i32 strategy_type, 3: string strategy_name, 4: i32 strategy_level, 5: i32 consume, 6: map<i32,i32> upgradeAttributeMap, 7: map<i32,i32> upgradeSubjoinAttributeMap }
struct PlayerStrategyListResponse { 1: list<PlayerStrategyResponse> listStrategy, 2: i32 strategy_id, 3: i32 gold_ratio, 4: i32 token_ratio }
struct AwardDeleteResponse { 1: i32 award_type }
struct PlayerMapItemsResponse {}
struct ChatResponse {}
struct BossFightPeopleNumberResponse {}
struct WorldCollectResponse {}
struct WorldCollectListResponse {}
struct WorldMapInfluenceResponse {}
struct IconResponse { 1: i32 state, 2: i32 operation_id }
struct IconListResponse { 1: list<IconResponse> iconList }
struct SystemAnnouncesResponse {}
struct PlayerTreasuryResponse {}
struct TreasuryResponse {}
struct ThroughDungeonGeneralListResponse {}
struct ThroughDungeonGeneralResponse {}
struct ThroughFightListResponse {}
struct YeePayResponse { 1: string content }
struct TopPlayerResponse { 1: i32 user_id, 2: i32 top_id, 3: string top_name, 4: string user_name, 5: i32 contrast }
struct TopTypeResponse { 1: i32 type, 2: string type_name, 3: string type_value, 4: list<TopPlayerResponse> top }
struct TopResponse { 1: list<TopTypeResponse> top }
struct InvestitureResponse {}
struct ArmyAdviserListResponse {}
struct QianDaoArmyAdviserListResponse {}
struct NewPlunderResponse {}
struct PlayerNewPlunderMapResponse { 1: i32 type }
struct NewPlunderPlayerResponse {}
struct PayRecordListResponse {}
struct PlayerRecruitGeneralResponse { 1: i32 type }
struct SkipHintResponse { 1: i32 type }
struct FunctionHintResponse {}
struct FunctionHintListResponse { 1: list<FunctionHintResponse> listHint }
struct QueryPlayerGeneralDetailResponse {}
struct QueryPlayerDetailResponse {}
struct FriendResponse {}
struct MyFriendsResponse { 1: i32 fansNum, 2: i32 focusOnNum, 3: i32 maxFocusOnNum, 4: list<FriendResponse> friendList, 5: list<FriendResponse> brackFriendList }
struct ExpeditionMenuResponse {}
struct ExpeditionResponse { 1: string name, 2: string icon, 3: i32 max_hp, 4: i32 hp, 5: i32 effect, 6: i32 player_hp }
struct ExpeditionFightResponse {}
struct ExpeditionFightResultResponse {}
struct GeneralPeirasmosResponse { 1: i32 general_id }
struct RollDiceResponse {}
struct PickPeachResponse {}
struct TurnplateResponse {}
struct TurnplateRankingListResponse { 1: i32 ranking_type }
struct KingsFightLogResponse {}
struct KingsFightTableResponse {}
struct KingsResponse {}
struct KingsMoBaiResponse {}
struct KingsFightResponse { 1: i32 fight_propress, 2: i32 resType, 3: KingsMoBaiResponse kingsMoBaiResponse, 4: string title, 5: list<KingsFightLogResponse> kingsFightLogList }
struct BetMsgResponse {}
struct FirstPayGeneralListResponse { 1: list<GeneralResponse> generalList }
struct InheritResponse {}
struct ExclusiveOrdnanceTrainResponse {}
struct GVGObjectResponse {}
struct GVGFightResponse {}
struct GVGActionResponse {}
struct ClanResponse {}
struct ClanInviteListResponse {}
struct ClanListResponse {}
struct ClanRankingListResponse {}
struct ClanRankingDetailResponse {}
struct ClanVoteListResponse {}
struct PlayerClanKnowledgeResponse {}
struct ClanKnowledgeUpgradeResponse {}
struct ClanKnowledgeRDResponse {}
struct ClanKnowledgeSpeedResponse {}
struct ClanFightEnterInterfaceResponse {}
struct ClanFightPointResponse {}
struct ClanFightMapResponse {}
struct ClanFightPlayerBuffResponse { 1: i32 re_type }
struct ClanFightPlayerBuffListResponse {}
struct ClanFightPlayerSelfResponse {}
struct EquipmentWashBaseDataResponse {}
struct EquipmentWashOpenResponse { 1: BagResponse bagResponse }
struct EquipmentNormalWashResponse { 1: BagResponse bagResponse }
struct EquipmentWashUpgradeResponse { 1: BagResponse bagResponse }
struct EquipmentWashDataResponse {}
struct EquipmentBatchWashResponse { 1: list<EquipmentWashDataResponse> washDataList }
struct EquipmentCompleteBatchWashResponse { 1: BagResponse bagResponse }
struct WashStoneShopResponse {}
struct WashStoneBuyResponse {}
struct InEquipmentBatchWashResponse { 1: list<EquipmentWashDataResponse> washDataList }
struct EquipmentWashResponse { 1: i32 resType, 2: EquipmentWashBaseDataResponse equipmentWashBaseDataResponse, 3: EquipmentWashOpenResponse equipmentWashOpenResponse, 4: EquipmentNormalWashResponse equipmentNormalWashResponse, 5: EquipmentWashUpgradeResponse equipmentWashUpgradeResponse, 6: EquipmentBatchWashResponse equipmentBatchWashResponse, 7: EquipmentCompleteBatchWashResponse equipmentCompleteBatchWashResponse, 8: WashStoneShopResponse washStoneShopResponse, 9: WashStoneBuyResponse washStoneBuyResponse, 10: InEquipmentBatchWashResponse inEquipmentBatchWashResponse }
struct ClanFightResponse {}
struct ClanFightDataResponse {}
struct ClanFightPointInsideResponse {}
struct ClanFightSeatResponse { 1: bool isPoint, 2: i32 seatId }
struct ClanFightSimpleFightDataResponse { 1: ClanFightSeatResponse fightSeat }
struct ClanFightPointPeopleResponse {}
struct ClanFightEndAwardResponse { 1: i32 clan_id }
struct ClanFightResponse2 { 1: i32 type, 2: ClanFightDataResponse fightResponse, 3: ClanFightPointInsideResponse clanfightPointInsideResponse, 4: ClanFightSimpleFightDataResponse monsterFightResponse, 5: list<ClanFightPointPeopleResponse> pointPeopleList, 6: ClanFightEndAwardResponse endAward }
struct OpenPayAwardItemResponse {}
struct OpenPayAwardResponse { 1: list<OpenPayAwardItemResponse> openPayAwardList, 2: bool flag }
struct OpenWorldMapResponse {}
struct KillNumRankResponse { 1: i32 userId, 2: i32 rank, 3: i32 killNum, 4: string userName, 5: i32 clan }
struct KillNumRankListResponse { 1: list<KillNumRankResponse> killNumList }
struct NewCrossServerKingsFightResponse {}
struct NewCrossServerKingsWeedOutResponse {}
struct NewCrossServerKingsWeedOutResultResponse {}
struct FightResultConfirmResponse {}
struct RefreshFoeResponse {}
struct ScoreRankResponse {}
struct NewCrossServerKingsFightTableResponse {}
struct NewCrossServerKingsFightLogResponse {}
struct NewCrossServerKingsResponse { 1: i32 type, 2: NewCrossServerKingsFightResponse newCrossServerKingsFightResponse, 3: NewCrossServerKingsWeedOutResponse fightWeedOut, 4: NewCrossServerKingsWeedOutResultResponse weeOutResult, 5: FightResultConfirmResponse fightResultConfirmResponse, 6: RefreshFoeResponse refreshFoeResponse, 7: ScoreRankResponse scoreRankResponse, 8: NewCrossServerKingsFightTableResponse newCrossServerKingsFightTableResponse, 9: list<NewCrossServerKingsFightLogResponse> listFightLog, 10: list<NewCrossServerKingsFightLogResponse> listAgainst }
struct PlayerDebrisBagResponse {}
struct SpecialEquipmentPanelResponse {}
struct DoorsMapResponse {}
struct DoorsMonsterResponse {}
struct DoorsSweepResponse {}
struct PublicResponse {}
struct SyceeStoreMainResponse {}
struct SyceeStoreResponse {}
struct BloodyBattleCheckpointResponse {}
struct BloodyBattleEmbattleResponse {}
struct BloodyBattleResponse { 1: i32 respType }
struct BloodyBattleEmbattleListResponse {}
struct StarDetailResponse { 1: string starName, 2: i32 star_lvl, 3: i32 iconID, 4: map<i32,i32> attributeMap, 5: i32 general_id, 6: i32 star_id }
struct StarBagResponse { 1: i32 nums, 2: StarDetailResponse starDetail, 3: i32 star_id, 4: i32 general_id }
struct PlayerStarBagResponse { 1: list<StarBagResponse> starBagList }
struct MorrowAwardListResponse {}
struct ActiveDegreeResponse {}
struct TurntableResponse {}
struct FightActionResponse { 1: i32 skillID }

// Requests
struct TopRequest { 1: i32 type }
struct PlayerStrategyRequest { 1: i8 type, 2: i32 strategy_id, 3: i32 num }
struct StoreRequest { 1: i8 type, 2: i32 instance_id, 3: i32 num }
struct PlayerStarBagRequest { 1: i8 type, 2: i32 star_id, 3: i32 target_star_id, 4: i32 general_id }
struct EnterGameRequest { 1: i32 client_type, 2: string version }
struct PlayerCityRequest { 1: i32 type, 2: i32 city_id }
struct QuestRequest { 1: i8 type, 2: i32 quest_type, 3: i32 quest_id }
