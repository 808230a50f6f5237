/*
 * Drains the server-response queue from Unity's frame loop and routes each response to game
 * caches, manager singletons and scene views. Update runs at most once per timeInterval seconds
 * and dequeues at most one ResponseWrapper per run, and only while the socket is connected. Each
 * response first goes through a lock-scene check and the robot script. A switch on responseType
 * then decides which concrete type rw.response is cast to. Most cases find a viewer by scene id,
 * with getSceneViewer for one already open or loadScene to open it, and hand it the response,
 * while others write GameCache statics or manager singletons. Awake installs the adapter on
 * QueueCache, and XiLianInfo splits equipment-wash responses by their own subtype.
 */
using UnityEngine;
using com.think.io;
using Thrift.Protocol;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.cache.friend;
using com.think.manager.dialog;
using LitJson;

/// <summary>
/// MonoBehaviour that must sit on an active GameObject, because the whole response pump is driven
/// by Unity calling its Awake and Update; with the component disabled the queue is not drained by
/// this code.
/// </summary>
public class ResponseParser : MonoBehaviour
{
	
	
	/// <summary>
	/// Time.time of the last tick that passed the throttle; starting at 0, the first tick runs once
	/// Time.time passes timeInterval.
	/// </summary>
	private float last;
	/// <summary>
	/// Seconds between ticks, so at the default 0.1 at most about ten responses are handled per
	/// second; at 60 frames per second roughly every sixth frame dequeues one. Public, so it can be
	/// changed in the inspector.
	/// </summary>
	public float timeInterval = 0.1f;

    private void Awake()
    {
        // The adapter is assigned on the QueueCache singleton in Awake, which Unity runs before
        // this component's first Update.
        QueueCache.instance.Adapter = new ResponseAdapter();
    }

	
	// Update is called once per frame
	private void Update ()
	{
        // Strict comparison: with last = 5.00 and timeInterval = 0.1, a frame at 5.08 is skipped
        // and one at 5.11 runs. Ticks are not queued up, so a long frame yields one dequeue, not
        // several.
        if (Time.time > last + timeInterval)
        {
            // The timestamp is taken before the connection and queue checks, so a tick that finds
            // no connection or an empty queue still uses up the interval.
            last = Time.time;
		

		    // While disconnected, nothing is dequeued, so queued responses wait until IsConnected
		    // is true again.
		    if (!SocketClient.instance.IsConnected)
		    {
			    return;
		    }

		    // One response per tick; the null return below is the empty-queue case.
		    ResponseWrapper rw = QueueCache.instance.dequeue();

		    if (rw == null)
		    {
			    return;
		    }

            // Every type except 1 is checked against the lock-scene manager with the Packet roll
            // key. When it reports an unlock, SceneManager releases its network-data lock before
            // the response is dispatched below.
            if (rw.responseType != 1)
            {
                byte key = (byte)RollType.Packet;
                bool isUnLock = com.think.data.cache.lockscene.LockSceneManager.instance.isUnlock(rw.responseType, key);

                if (isUnLock)
                {
                    SceneManager.Instance.UnLockNetData();
                }
            }
		
			// The robot script sees every dequeued response, before the switch and including types
			// the switch ignores.
			robot.RobotScript.instance.OperationByResponseWrapper(rw);
		
            Logger.Log(" rw.responseType :  " + rw.responseType);
		    // Each case casts rw.response to the class that belongs to its type number, so a type
		    // number and its cast must stay paired. There is no default branch: a type not listed
		    // here, or listed with an empty body such as 28, 32, 103, 121 or 145, is dequeued and
		    // dropped with no further effect.
		    switch (rw.responseType)
		    {
			    case 2:
                    {
					    // Login stage: the server id is cached, the response is passed to login
					    // view 50101 if it is open, and scene 60030 is loaded when an old account
					    // is recorded.
					    ServerResponse sr = (ServerResponse) rw.response;
					
					    GameCache.server_id = sr.Server_id;
				    					
					    LoginViewScript lvs = 
						    SceneManager.Instance.getSceneViewer<LoginViewScript>(50101);	
					    if(lvs != null)
					    {
						    lvs.SResponse = sr;
					    }

                        if (GameCache.hasOldAccount)
					    {
						    SceneManager.Instance.loadScene(60030);
					    }

				    }

				    break;
			    case 3:
                    {
					    // Scene 60206 is removed from both the loaded scenes and the scene-id list
					    // before routing.
					    ServerListResponse slr = (ServerListResponse) rw.response;
                        SceneManager.Instance.RemoveScene(60206);
                        SceneManager.Instance.RemoveSceneId(60206);
					    // ResType 0 updates server view 60030 only if it is open, while 1 loads
					    // player list 50124 and fills it; any other ResType has no effect beyond
					    // the removal above.
					    if(slr.ResType == 0)
					    {					
						    ServerViewScript svs = 
							    SceneManager.Instance.getSceneViewer<ServerViewScript>(60030);	
						    if(svs != null)
						    {
							    svs.Response = slr;
						    }
					    }
					    else if(slr.ResType == 1)
					    {
						    PlayerListView plv = SceneManager.Instance.loadScene<PlayerListView>(50124);
						
						    if(plv != null)
						    {
							    plv.Response = slr;
						    }
					    }
				    }
				    break;
			    case 4:
                    {
					    // The credentials from the response replace the cached ones and are
					    // written to PlayerPrefs under the GameCache key names.
					    AccountResponse ar = (AccountResponse) rw.response;
					    GameCache.userName = ar.UserName;
					    GameCache.userPassword = ar.Password;
					
					    PlayerPrefs.SetString(GameCache.USER_NAME_KEY, GameCache.userName);
					    PlayerPrefs.SetString(GameCache.PASS_WORD_KEY, GameCache.userPassword);
					    // PlayerPrefs.Save writes the preferences to storage now instead of
					    // waiting for the application to quit.
					    PlayerPrefs.Save();
				    }
				    break;
			    case 5:
                    {
					    
					    LoginResponse lr = (LoginResponse) rw.response;

					    // The session id is stored on QueueCache before the branch below queues
					    // the enter-game request.
					    QueueCache.instance.SessionId = lr.SessionId;
					    // A nonzero ServerId takes the game-server path: optional statistics, a
					    // call to Utils.ConnectToServer with the host and port from the cached
					    // server response, a socket disconnect, and then an enter-game request
					    // built and queued. ServerId 0 only collects device info.
					    if(lr.ServerId != 0)
					    {
						

                            if (GameInfo.instance.StaticsticsSelectGameServer)
                            {
							    // Statistics event 202 carries the server id as a string under the
							    // key "serverId"; it is sent only when the select-server
							    // statistics flag is on.
							    AndroidGameSdk.enterUI(202, new string[]{"serverId"}, new System.Object[]{System.Convert.ToString(lr.ServerId)});
						    }

						    
						    Utils.ConnectToServer(GameCache.sResponse.Remote_host,GameCache.sResponse.Remote_port);
                            SocketClient.instance.Disconnect();
						    RequestWrapper rp;
						    // The request is built through an out parameter with the client type
						    // and version, and then handed to QueueCache to send.
						    RequestFactory.GetEnterGameRequest(out rp, GameInfo.instance.ClientType, GameCache.generalVersion);
						    QueueCache.instance.sendRequest(rp);

					    }
					    else
					    {
						    DeviceInfo.GetDeviceInfo();
					    }
				    }
				    break;
			    case 6:
                    {
					    EnterGameResponse egr = (EnterGameResponse) rw.response;
					
					    // Enter-game sets the in-game and has-role flags and caches the player and
					    // account ids before any of the manager calls below read game state.
					    GameCache.IsInGame = true;
					    GameCache.playerUserid = egr.Player.User_id;
					    GameCache.accountId = egr.Player.Account_id;
					

					    //新手指引
					    GameCache.lastestGuideId = egr.Opration_id;
					    GameCache.tempCountryId = egr.Player.Clan;

					    GameCache.HadRole = true;
					

					    Logger.Log("gid:::" + GameCache.lastestGuideId + " / " + egr.Ui_id);
					
					    // Guide id 200 marks a first role and keeps the current default scene; any
					    // other id takes the server's Ui_id as default scene, with 0 falling back
					    // to 50110. Example: guide 35 with Ui_id 0 gives 50110, and guide 35 with
					    // Ui_id 60003 gives 60003.
					    if(GameCache.lastestGuideId == 200)
					    {
						    GameCache.IsFirstRole = true;
					    }
					    else
					    {
						    SceneManager.Instance.defaultSceneId = egr.Ui_id;
						    if(SceneManager.Instance.defaultSceneId == 0)
						    {
							    SceneManager.Instance.defaultSceneId = 50110;
						    }
					    }
					    
					    //初始化所有人物属性
					    com.think.data.cache.player.PlayerManager.instance.UpdateAllAttribute(egr);
					    // Player attributes are updated first, then the guide manager is
					    // initialised, and its function state and previous id are set from the
					    // same guide id, in that order.
					    com.think.manager.guide.GuideManager.instance.init();
					    com.think.manager.guide.GuideManager.instance.initFunctionState(GameCache.lastestGuideId);

                        com.think.manager.guide.GuideManager.instance.loginSetPreId(GameCache.lastestGuideId);
					    
					    // IsFirstRole is checked after guide setup and forces default scene 50126.
					    // It is only ever set to true in this method, so a true value from earlier
					    // stays in force here.
					    if(GameCache.IsFirstRole)
					    {
						    SceneManager.Instance.defaultSceneId = 50126;
					    }
                        
                        // The default scene is registered as a lock scene; the third argument is
                        // true only when IsInGame, set just above, and SdkType is 1133.
                        SceneManager.Instance.AddLockScene(SceneManager.Instance.defaultSceneId,0,GameCache.IsInGame && GameInfo.instance.SdkType == 1133);

                        if (GameInfo.instance.StaticsticsInGame)
                        {
                            // Statistics event 201: the two arrays are parallel, so the n-th key
                            // names the n-th value, and a field added to one must be added at the
                            // same position in the other.
                            AndroidGameSdk.enterUI(201,
                                new string[] { "roleName", "level", "serverId", "createtime", "uid", "serverName","fightinCapacity","rankingId","mapId","balance","vipLevel" },
                                new System.Object[] { egr.Player.UserName, System.Convert.ToString(egr.Player.PlayerLevel), System.Convert.ToString(GameCache.server_id), "2013-11-14 10:56:55", GameCache.playerUserid, GameCache.sResponse.Server_name,egr.Player.Fighting_capacity,egr.Player.Ranking_id,egr.Player.Map_id,egr.Player.Gold,egr.Player.VipLvl});
                        }
                    }
				    break;
			    case 10:
                    {
					    GeneralResponse gr = (GeneralResponse) rw.response;

                        // The equipment in the general response is applied to the package cache
                        // before the general itself is updated.
                        com.think.data.cache.package.PackageManager.instance.UpdateGeneralEquip(gr);
					    com.think.data.cache.general.GeneralManager.instance.UpdateGeneral(gr);
				    }
				    break;

			    case 11:
                    GeneralListResponse glr = (GeneralListResponse)rw.response;

                    // After the general list is stored, a player-city request with zero arguments
                    // is built and queued, and then a quest request for the activity task type is
                    // made.
                    com.think.data.cache.general.GeneralManager.instance.InitGeneralList(glr);

                    RequestWrapper cityRp;
                    RequestFactory.GetPlayerCityRequest(out cityRp, 0, 0);
                    QueueCache.instance.sendRequest(cityRp);
                    //任务
                    RequestFactory.GetQuestRequest(0, com.think.data.cache.task.TaskManager.TASK_Activity, 0);
				    break;
			    case 12:
				    PlayerBagResponse pbr = (PlayerBagResponse) rw.response;
					    // The whole bag is initialised from this response, in contrast with the
					    // per-item updates of types 20 to 22.
					    com.think.data.cache.package.PackageManager.instance.InitBagList(pbr);
                    
                        
				    break;
			    case 13:
                    {
					    EquipmentIntensifyResponse eir = (EquipmentIntensifyResponse) rw.response;
					
					    // Only the bag item inside the intensify response is applied; the rest of
					    // the response is not read here.
					    com.think.data.cache.package.PackageManager.instance.UpdateItem(eir.BagResponse);
				    }

				    break;
			    case 14:

					    PlayerKnowledgeResponse pkr = (PlayerKnowledgeResponse) rw.response;
					
					    // Knowledge view 60010 gets the full list through Knowledges, while type
					    // 15 gives a single upgrade through Knowledge; both are skipped when the
					    // view is not open.
					    KnowledgeViewScript kvs = SceneManager.Instance.getSceneViewer<KnowledgeViewScript>(60010);
					
					    if(kvs != null)
					    {
						    kvs.Knowledges = pkr;
					    }
				    break;
			    case 15:

					    PlayerKnowledgeUpgradeResponse pkur = (PlayerKnowledgeUpgradeResponse) rw.response;
					
					    KnowledgeViewScript kvs2 = SceneManager.Instance.getSceneViewer<KnowledgeViewScript>(60010);
					
					    if(kvs2 != null)
					    {
						    kvs2.Knowledge = pkur;
					    }
				    break;
			    case 20:
				    PlayerBagItemsUpdateListResponse pbiul = (PlayerBagItemsUpdateListResponse) rw.response;
				
                    // List form of the bag-item update; type 21 passes a single item to an
                    // overload of the same method.
                    com.think.data.cache.package.PackageManager.instance.UpdateBagPackageItem(pbiul.ItemsList);

                    break;
			    case 21:
                    PlayerBagItemUpdateResponse pbiur = (PlayerBagItemUpdateResponse)rw.response;

                    com.think.data.cache.package.PackageManager.instance.UpdateBagPackageItem(pbiur);
				    break;
			    case 22:
                    BagResponse bag = (BagResponse)rw.response;
                    com.think.data.cache.package.PackageManager.instance.UpdateBagResponse(bag);
                    break;
			    case 26:
                    {
					    PlayerFightResponse pfr = (PlayerFightResponse) rw.response;
					    // The fight response is stored in GameCache.fightResp,
					    // processFightResponse is then called, and scene 60100 is closed after
					    // that.
					    GameCache.fightResp = pfr;
					    SceneManager.Instance.processFightResponse();

                        SceneManager.Instance.RemoveScene(60100);
                        SceneManager.Instance.RemoveSceneId(60100);
				    }

				    break;
			    case 27:
				    WarningResponse warning = (WarningResponse) rw.response;
				
				    // World-collect warnings go to the first open of conquer map 50110 and dungeon
				    // 50104; with neither open, the text is added to the static
				    // HelpMMScript.listTips list.
				    if(warning.Type == (byte)NotifyType.WORLD_COLLECT)
                    {
                        ConquerMapViewScript cms =
                            SceneManager.Instance.getSceneViewer<ConquerMapViewScript>(50110);

                        if (cms == null)
                        {
                            DungeonViewScript dvs =
                                SceneManager.Instance.getSceneViewer<DungeonViewScript>(50104);

                            if (dvs == null)
                            {
                                HelpMMScript.listTips.Add(warning.WarningContent);
                            }
                            else
                            {
                                dvs.AddHelpMM(warning.WarningContent);
                            }
                        }
                        else
                        {
                            cms.AddHelpMM(warning.WarningContent);
                        }
				    }
                    else if (warning.Type == (byte)WarningType.WarningType_ShowSendGift)
                    {
                        OhYeahView ohYeahView = SceneManager.Instance.loadScene<OhYeahView>(60502);
                        if(ohYeahView != null)
                        {
                            ohYeahView.RewardName = string.Empty;
                            ohYeahView.RewardDesc = warning.WarningContent;
                        }
                    }
                    else if (warning.Type == 8)
                    {
                        GeneralStarSynthesisViewer starSynthesisViewer =
                            SceneManager.Instance.getSceneViewer<GeneralStarSynthesisViewer>(60600);
                        if (starSynthesisViewer != null)
                        {
                            starSynthesisViewer.synthesisResultInfo.AddSynthesisInfo = warning.WarningContent;
                        }
                    }
                    else
                    {

                        // Every other warning type is shown through the dialog manager.
                        DialogManager.instance.Warning = warning;

                    }
				    break;
			    case 28:
				    break;
			    case 29:
				    
				    ConstructResponse csr = (ConstructResponse) rw.response;
				
				    // Without a city cache, which type 30 fills, the construct update and the view
				    // refresh are both skipped.
				    if(GameCache.playerCities != null)
				    {
					    int index = 0;
					    // Replaces the entry with the same ConstructType; no entry is added when
					    // none matches. Example: types [1, 3, 5] and an incoming type 3 replace
					    // index 1. The loop breaks right after the assignment, so the foreach does
					    // not go on over a list it has just changed.
					    foreach(ConstructResponse con in GameCache.playerCities.ConstructResponseList)
					    {
						    if(csr.ConstructType == con.ConstructType)
						    {
							    GameCache.playerCities.ConstructResponseList[index] = csr;
							    break;
						    }
						    index++;
					    }

					    BuildInfoViewScript bivs = SceneManager.Instance.getSceneViewer<BuildInfoViewScript>(60002);

					    if(bivs != null)
					    {
						    bivs.Response = csr;
					    }
				    }
				    break;
			    case 30:
				
				    PlayerCityResponse pcr = (PlayerCityResponse) rw.response;
				
				    // The whole city cache is replaced, and type 29 later updates single entries
				    // inside it.
				    GameCache.playerCities = pcr;
				    break;
			    case 31:
                    {
					    CDTimeResponse cdr = (CDTimeResponse) rw.response;

                        com.think.data.cache.cd.CDTimeManager.instance.UpdateCDTimeResponse(cdr);
				    }
				    break;
			    case 32:
				    break;
			    case 33:
				    CDTimeListResponse cdlr = (CDTimeListResponse) rw.response;
                    com.think.data.cache.cd.CDTimeManager.instance.InitCdTimeList(cdlr);
				    break;
			    case 34:
                    {
					    RecruitGeneralResponse rgr = (RecruitGeneralResponse) rw.response;
                        // IsRecruit with success adds the general, success without IsRecruit
                        // removes it by id, and a failed response changes nothing.
                        if(rgr.IsRecruit && rgr.IsSuccess)
					    {
                            com.think.data.cache.general.GeneralManager.instance.AddGeneral(rgr.General);
                        }
                        else if(!rgr.IsRecruit && rgr.IsSuccess)
                        {
                            com.think.data.cache.general.GeneralManager.instance.RemoveGeneral(rgr.General_id);
					    }

				    }
				    break;
			    case 35:
                    {
					    ConfirmmationResponse conres = (ConfirmmationResponse) rw.response;
					    // RequestType 4 opens serial-number view 60206 with type 1 instead of a
					    // dialog; every other request type goes to the confirm dialog.
					    if(conres.RequestType == 4)
					    {
						    SerialNumberViewScript snvs = SceneManager.Instance.loadScene<SerialNumberViewScript>(60206);
						    snvs.type = 1;
					    }
					    else
					    {
						    DialogManager.instance.Confirm = conres;
					    }
				    }
				    break;
			    case 36:
				    EmbattleListResponse elr = (EmbattleListResponse) rw.response;
				
				    {
					    MatrixViewScript mvs = SceneManager.Instance.getSceneViewer<MatrixViewScript>(60005);
					
					    if(mvs != null)
					    {
						    mvs.EmbattleListResponse = elr;
					    }
				    }
				
				    break;
			    case 37:
				    UpdatePlayerAttributeResponse uparr = (UpdatePlayerAttributeResponse) rw.response;
                    // A single attribute update carries an int, a long and a string value, and all
                    // three go to PlayerManager, which picks what it uses.
                    com.think.data.cache.player.PlayerManager.instance.UpdateAttribute(uparr.Attribute_id, uparr.Attribute_value, uparr.Attribute_value_long, uparr.Attribute_str);
				    break;
			    case 38:
				    UpdatePLayerAttributeListResponse upal = (UpdatePLayerAttributeListResponse) rw.response;
                    com.think.data.cache.player.PlayerManager.instance.UpdateAttribute(upal);
				    break;
			    case 39:
                    {
					    BagOpenCellResponse boc = (BagOpenCellResponse) rw.response;

                        // The static unlock count is set first, and then UpdateUnLock is called on
                        // each of the two bag views, 60007 and 60072, that is open.
                        com.think.data.cache.package.PackageManager.PlayerBagUnLoackMaxNum = boc.Index;


                        PackageViewScript pvs = SceneManager.Instance.getSceneViewer<PackageViewScript>(60007);
					
					    if(pvs != null)
					    {
						    pvs.UpdateUnLock();
					    }

                        NewPackageBagViewer nbv = SceneManager.Instance.getSceneViewer<NewPackageBagViewer>(60072);

                        if (nbv != null)
                        {
                            nbv.UpdateUnLock();
                        }
				    }
				    break;
			    case 40:
				    PlayerWashPointResponse pwr = (PlayerWashPointResponse) rw.response;
					    CultureViewScript cuvs = SceneManager.Instance.getSceneViewer<CultureViewScript>(60004);
					
					    if(cuvs != null)
					    {
						    // Culture view 60004 receives the wash-point response through
						    // UpdateView and not through a property.
						    cuvs.UpdateView(pwr);
					    }
				    break;
			    case 41:
				    UpdateGeneralAttributeResponse ugar = (UpdateGeneralAttributeResponse) rw.response;

                    com.think.data.cache.general.GeneralManager.instance.UpdateGeneral(ugar);
				    break;
			    case 42:
				    LegionFightResponse lfr = (LegionFightResponse) rw.response;
				    // The legion fight result is cached and scene 50107 is loaded; no viewer is
				    // read back here.
				    GameCache.legionFightResponse = lfr;
				    SceneManager.Instance.loadScene(50107);
				    break;
			    case 43:
				    DungeonModelResponse dmr = (DungeonModelResponse) rw.response;
				
				    // New-dungeon mode sends model updates to dungeon map view 60220. The test `if
				    // (dmvs)` uses the viewer's implicit bool conversion, which for
				    // UnityEngine.Object is false for null and also for destroyed objects.
				    if(GameCache.IsNewDungeon)
				    {
					    DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);

					    if(dmvs)
					    {
						    dmvs.MapModeResponse = dmr;
					    }
				    }
				    else
				    {
					    // In the old mode the cache is only touched when a map response is cached
					    // and this model belongs to its current dungeon.
					    if(GameCache.dungeonMapResponse != null && dmr.DungeonId == GameCache.dungeonMapResponse.CurrentDungeonId)
					    {
						    bool hadDungeonMap = false;
						    // Replaces the cached model with the same DungeonMapID or appends it.
						    // Example: cached ids [10, 11] and an incoming 11 replace index 1,
						    // while an incoming 12 gives [10, 11, 12].
						    for(int i = 0;i < GameCache.dungeonMapResponse.DungeonModelResponseList.Count; i++)
						    {
							    if(dmr.DungeonMapID == GameCache.dungeonMapResponse.DungeonModelResponseList[i].DungeonMapID)
							    {
								    GameCache.dungeonMapResponse.DungeonModelResponseList[i] = dmr;
								    hadDungeonMap = true;
								    break;
							    }
						    }

						    if(!hadDungeonMap)
						    {
							    GameCache.dungeonMapResponse.DungeonModelResponseList.Add(dmr);
						    }

						    DungeonViewScript dvs = SceneManager.Instance.getSceneViewer<DungeonViewScript>(50104);

						    if(dvs)
						    {
							    dvs.DungeonResponse = dmr;
						    }
					    }

					    // The DungeonViewer at 50104 is updated in old mode whether or not the
					    // cache matched above.
					    DungeonViewer dv = SceneManager.Instance.getSceneViewer<DungeonViewer>(50104);

					    if(dv != null)
					    {
						    dv.DungeonModelResponse = dmr;
					    }
				    }
				    break;
			    case 44:
				    DungeonMapResponse dmar = (DungeonMapResponse) rw.response;
				
				    // Map responses: new mode fills map view 60220. Old mode caches the map first
				    // and then refreshes both viewer types that may sit at scene 50104,
				    // DungeonViewScript through initViewInfo and DungeonViewer through Response.
				    if(GameCache.IsNewDungeon)
				    {
					    DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);

					    if(dmvs)
					    {
						    dmvs.Response = dmar;
					    }
				    }
				    else
				    {
					    GameCache.dungeonMapResponse = dmar;
					    DungeonViewScript dvs = SceneManager.Instance.getSceneViewer<DungeonViewScript>(50104);
					
					    if(dvs != null)
					    {
						    dvs.initViewInfo();
					    }
					
					    DungeonViewer dv = SceneManager.Instance.getSceneViewer<DungeonViewer>(50104);
					
					    if(dv != null)
					    {
						    dv.Response = dmar;
					    }
				    }


				    break;
			    case 45:
				    DungeonGeneralModelResponse dgmr = (DungeonGeneralModelResponse) rw.response;
				
				    // New mode passes the general model to map view 60220 as PointModeResponse,
				    // while old mode goes to normal level view 60006.
				    if(GameCache.IsNewDungeon)
				    {
					    DungeonMapViewScript dmvs = SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);

					    if(dmvs)
					    {
						    dmvs.PointModeResponse = dgmr;
					    }
					
				    }
				    else
				    {
					    NormalLevelView nlv =
						    SceneManager.Instance.getSceneViewer<NormalLevelView>(60006);

					    if(nlv)
					    {
						    nlv.UpdateDungeonGeneral(dgmr);
					    }
				    }
				
				
				    break;
			    case 46:
				    DungeonGeneralListResponse dglr = (DungeonGeneralListResponse) rw.response;

				    if(GameCache.IsNewDungeon)
				    {
					    // Unlike types 43 to 45, new mode loads map view 60220 with loadScene, so
					    // this response opens the view instead of needing it open.
					    DungeonMapViewScript dmvs = 
                            SceneManager.Instance.loadScene<DungeonMapViewScript>(60220);

					    if(dmvs)
					    {
						    dmvs.GeneralListResponse = dglr;
					    }
				    }
				    else
				    {
					    NormalLevelView nlv = SceneManager.Instance.getSceneViewer<NormalLevelView>(60006);

					    if(nlv != null)
					    {
						    nlv.DungeonList = dglr;
					    }
				    }
				
				    break;
			    case 48:
				    Player_GVE_InfoListResponse pglr = (Player_GVE_InfoListResponse) rw.response;
				    // The GVE info list is cached before scene 60014 loads.
				    GameCache.gveInfoResponse = pglr;
				
				    SceneManager.Instance.loadScene(60014);
				
				    break;
			    case 49:
                    {
					    Player_GVE_InfoResponse pgr = (Player_GVE_InfoResponse) rw.response;
					
					    GroupViewScript gvs = SceneManager.Instance.getSceneViewer<GroupViewScript>(60014);
					
					    if(gvs != null)
					    {
						    gvs.ListInfoResponse = pgr;
					    }
				    }

				    break;
			    case 50:
                    {
					    GVE_DissolutionResponse gvdr = (GVE_DissolutionResponse) rw.response;
					
					    GroupViewScript gvs = SceneManager.Instance.getSceneViewer<GroupViewScript>(60014);
					
					    if(gvs != null)
					    {
						    // The second argument is true only when the dissolution Type is 1.
						    gvs.Dissolution(gvdr.Instance_id,(gvdr.Type == 1));
					    }
                    }
                
				    break;
			    case 51:
                    {
					    CollectResponse cr = (CollectResponse) rw.response;
					    // The cooldown inside the collect response is applied to the CD manager
					    // even when collection view 60009 is not open.
					    com.think.data.cache.cd.CDTimeManager.instance.UpdateCDTimeResponse(cr.CdTimeResponse);

					    CollectionViewScript cvs = SceneManager.Instance.getSceneViewer<CollectionViewScript>(60009);
					
					    if(cvs != null)
					    {
						    cvs.Response = cr;
					    }
				    }
				    break;

			    case 52:
                    {
					    PlayerTrainResponse ptr = (PlayerTrainResponse) rw.response;
					
					    TrainView tv = SceneManager.Instance.getSceneViewer<TrainView>(60003);
					
					    if(tv != null)
					    {
						    tv.Response = ptr;
					    }
                    }

				    break;
			    case 53:
                    {
					    PlayerTrainListResponse ptlr = (PlayerTrainListResponse) rw.response;
					    // Train list Type 9 goes to squad view 60037; every other type fills
					    // TrainView 60003 through Responses, which is the plural of the
					    // single-train property used by type 52.
					    if(ptlr.Type == 9)
					    {
						    TrainSquartView tsv = 
							    SceneManager.Instance.getSceneViewer<TrainSquartView>(60037);
						
						    if(tsv)
						    {
							    tsv.TrainResponse = ptlr;
						    }
					    }
					    else
					    {
						    TrainView tv = SceneManager.Instance.getSceneViewer<TrainView>(60003);
						
						    if(tv)
						    {
							    tv.Responses = ptlr;
						    }
					    }
				    }
				    break;
			    case 54:
				    DungeonFightResponse dfr = (DungeonFightResponse) rw.response;
				
                    // Auto-fight results go to viewer 60217 and fall back to 60216 when 60217 is
                    // not found.
                    DungeonAutoFightViewScript dafvs2 =
                        SceneManager.Instance.getSceneViewer<DungeonAutoFightViewScript>(60217);

                    if (dafvs2 == null)
                    {
                        dafvs2 = SceneManager.Instance.getSceneViewer<DungeonAutoFightViewScript>(60216);
                    }

                    if (dafvs2)
                    {
                        dafvs2.FResponse = dfr;
                    }

				    break;
			    case 55:
                    {
					    ConscriptResponse cr = (ConscriptResponse) rw.response;
					
					    CollectSoliderViewScript csvs = SceneManager.Instance.getSceneViewer<CollectSoliderViewScript>(60067);
					
					    if(csvs != null)
					    {
						    csvs.Response = cr;
					    }
				    }

				    break;
			    case 56:
				    FoodResponse fr = (FoodResponse) rw.response;
				
				    GarinViewScript gavs = SceneManager.Instance.getSceneViewer<GarinViewScript>(60016);
				
				    if(gavs != null)
				    {
					    // The food view takes five separate fields and not the response object.
					    gavs.initInfo(fr.Multiple,fr.TradeVolume,fr.MaxTradeVolume,fr.Applanet,fr.Market);
				    }
				
				    break;
			    case 57:
				    
				    QuestResponse qr = (QuestResponse) rw.response;

                    // Quest types 57, 58, 59 and 62 all go to the TaskManager singleton, as a
                    // single quest, progress, the full list and a notification.
                    com.think.data.cache.task.TaskManager.instance.UpdateQuest(qr);
				    break;
			    case 58:
				    
				    QuestProgressResponse qpr = (QuestProgressResponse) rw.response;

                    com.think.data.cache.task.TaskManager.instance.UpdateQuestInfo(qpr);
				    break;

			    case 59:
				    
				    QuestListResponse qlr = (QuestListResponse) rw.response;

                    com.think.data.cache.task.TaskManager.instance.Response = qlr;
				    break;
			    case 61:
				    RankingResponse kr = (RankingResponse) rw.response;
				    ArenaViewScript avs = SceneManager.Instance.getSceneViewer<ArenaViewScript>(50109);
                    // The arena view is updated only if open, but the ranking's cooldown is
                    // applied to the CD manager in every case.
                    if (avs)
                    {
                        avs.Response = kr;
                    }
				    com.think.data.cache.cd.CDTimeManager.instance.UpdateCDTimeResponse(kr.CdTime);

				    break;

			    case 62:
				
				    QuestNotifyResponse qnr = (QuestNotifyResponse) rw.response;

                    com.think.data.cache.task.TaskManager.instance.NotifyResponse = qnr;
				    break;
			    case 63:
				    HeroRankingResponse hkr = (HeroRankingResponse) rw.response;
				    ArenaHeroesScript ahs = SceneManager.Instance.getSceneViewer<ArenaHeroesScript>(60024);
				
				    if(ahs != null)
				    {
					    ahs.response = hkr;
				    }
				    break;
			    case 64:
				    ItemSynthesizeMaterialResponse ismr = (ItemSynthesizeMaterialResponse) rw.response;
                    // Synthesis materials update the package cache directly, with no view lookup.
                    com.think.data.cache.package.PackageManager.instance.UpdateItemSynthesizeMaterial(ismr);
				    break;

			    case 65:
                    {
					    BossDungeonGeneralListResponse bdglr = (BossDungeonGeneralListResponse) rw.response;
					
					    HerolLevelView hvs = SceneManager.Instance.getSceneViewer<HerolLevelView>(60022);
					
					    if(hvs)
					    {
						    hvs.BossDungeonListResponse = bdglr;
					    }
				    }
				    break;

			    case 66:
                    {
					    BossDungeonGeneralResponse bdgr = (BossDungeonGeneralResponse) rw.response;
					
					    HerolLevelView hvs = SceneManager.Instance.getSceneViewer<HerolLevelView>(60022);
					
					    if(hvs)
					    {
						    hvs.BossDungeonResponse = bdgr;
					    }
				    }
				    break;
			    case 67:
				    DungeonGeneralResponse dgr = (DungeonGeneralResponse) rw.response;
				
				    // In new-dungeon mode this response is read and then nothing is done with it.
				    if(GameCache.IsNewDungeon)
				    {
				    }
				    else
				    {
					    NormalLevelView nlv =
						    SceneManager.Instance.getSceneViewer<NormalLevelView>(60006);

					    if(nlv != null)
					    {
						    nlv.UpdateDungeonGeneral(dgr);
					    }
				    }

				    break;
			    case 68:
                    {
					    OrdnanceBusinessmanResponse obr = (OrdnanceBusinessmanResponse) rw.response;
				    
					    WeiPaiViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(50111);
					
					    if(wpvs != null)
					    {
						    wpvs.UpdateOrdnanceBusinessmanResponse(obr);
					    }
				    }
				    break;
			    case 69:
                    {
					    OrdnanceBagResponse obr = (OrdnanceBagResponse) rw.response;

                        // ContainerType 1 targets the main ordnance view 50111 and any other value
                        // targets package view 60025. Exclusive ordnance view 60202 then receives
                        // the bag in TempOrdnanceResponse whichever container it was.
                        if(obr.ContainerType == 1)
                        {
                            WeiPaiViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(50111);
					
						    if(wpvs)
						    {
							    wpvs.AddOrdnanceBagResponse(obr);
						    }
                        }
                        else
                        {
                            WeiPaiPackageViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(60025);
					
						    if(wpvs)
						    {
							    wpvs.AddOrdnanceBagResponse(obr);
						    }
                        }
                        ExclusiveOrdnanceViewScript eovs = SceneManager.Instance.getSceneViewer<ExclusiveOrdnanceViewScript>(60202);
                        if (eovs)
                        {
                            eovs.TempOrdnanceResponse = obr;
                        }
				    }
				    break;
			    case 70:
                    {
					    PlayerOrdnanceBagResponse probr = (PlayerOrdnanceBagResponse) rw.response;
					    // This response is split by Type instead of ContainerType, with 1 going to
					    // the main view and any other value to the package view.
					    if(probr.Type == 1)
					    {
						    WeiPaiViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(50111);
						
						    if(wpvs != null)
						    {
							    wpvs.Response = probr;
						    }
					    }
					    else
					    {
						    WeiPaiPackageViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(60025);
						
						    if(wpvs != null)
						    {
							    wpvs.Response = probr;

                            }
					    }
				    }
				    break;
			    case 71:
				    DeletePlayerOrdnanceResponse dporesp = (DeletePlayerOrdnanceResponse) rw.response;
				    if(dporesp.ContainerType == 1)
				    {
					    WeiPaiViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(50111);
					
					    if(wpvs)
					    {
						    // The main view's delete call takes two extra flags, true and false,
						    // while the package view uses its one-argument overload.
						    wpvs.DelPlayerOrdnanceResponse(dporesp,true,false);
					    }
				    }
				    else
				    {
					    WeiPaiPackageViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(60025);
					
					    if(wpvs)
					    {
						    
						    
						    wpvs.DelPlayerOrdnanceResponse(dporesp);
					    }
				    }
				    break;
			    case 72:
				    ListExchangeOrdnanceResponse leores = (ListExchangeOrdnanceResponse) rw.response;
				
				    WeiPaiViewScript1 wpvs1 = SceneManager.Instance.getSceneViewer<WeiPaiViewScript1>(60027);

				    if(wpvs1)
				    {
					    wpvs1.Response = leores;
				    }
				    break;
			    case 73:
				    ListDeletePlayerOrdnanceResponse ldporesp =
					    (ListDeletePlayerOrdnanceResponse) rw.response;
				    // Batch deletes follow the same ContainerType split, with a property on the
				    // main view and a method on the package view.
				    if(ldporesp.ContainerType == 1)
				    {
					    WeiPaiViewScript wpvs = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(50111);
					
					    if(wpvs)
					    {
						    wpvs.DelListResponse = ldporesp;
					    }
				    }
				    else
				    {
					    WeiPaiPackageViewScript wpkvs = SceneManager.Instance.getSceneViewer<WeiPaiPackageViewScript>(60025);
					
					    if(wpkvs)
					    {
						    wpkvs.DelListPlayerOrdnanceResponse(ldporesp);
					    }
				    }
				    
				    break;
			    case 74:
				    PlayerYiJianOrdnanceBagResponse xorres = 
					    (PlayerYiJianOrdnanceBagResponse) rw.response;

				    WeiPaiViewScript wpvs2 = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(50111);
				
				    if(wpvs2 != null)
				    {
					    wpvs2.YiJianReResponse = xorres;
				    }
				    break;
			    case 75:
				    UIHintResponse uir = (UIHintResponse) rw.response;
				
				    // The viewer is found by the id the server sends and through the non-generic
				    // lookup, so any open scene type can receive the hint.
				    SceneViewer sceneViewer = SceneManager.Instance.getSceneViewer(uir.UiID);
				
				    if(sceneViewer != null)
				    {
					    TipScript.TipMessage tipMessage = null;
					
					    // A TipMessage is built when either the text or the icon is non-null; with
					    // both null, appendTip is called with null.
					    if(uir.WarningContent != null || uir.Icon != null)
					    {
						    tipMessage = new TipScript.TipMessage();
						

						    tipMessage.label = uir.WarningContent; 
						    tipMessage.spriteName = uir.Icon;
						    tipMessage.index = uir.Index;
					    }
					
					    sceneViewer.appendTip(tipMessage);
				    }

				    break;
			    case 78:
				
				    ListActivityResponse lar = (ListActivityResponse) rw.response;
                    ActiveteListViewScript acvs = SceneManager.Instance.getSceneViewer<ActiveteListViewScript>(60029);

                    if (acvs)
                    {
                        acvs.Response = lar;
                    }
                    
				    break;
			    case 79:
				
				    BossFightMenuResponse bh = (BossFightMenuResponse) rw.response;
                    BossFightViewScript bfvs = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
                    // When boss view 50112 is open the menu goes straight to it. Otherwise the
                    // menu is cached in GameCache and a NetData lock-scene item for BOSS_FIGHT is
                    // registered with SceneManager. Types 101 and 131 follow the same pattern.
                    if (bfvs != null)
                    {
                        bfvs.BossFightMenu = bh;
                    }
                    else
                    {
                        GameCache.bossFightMenuResponse = bh;
                        com.think.data.cache.lockscene.LockSceneItem lsi = new com.think.data.cache.lockscene.LockSceneItem();

                        lsi.SceneId = (int)SceneID.BOSS_FIGHT;
                        lsi.Style = (byte)LockSceneType.NetData;

                        SceneManager.Instance.AddLockScene(lsi);
                    }
				    break;
			    case 80:
				
				    BossFightResponse brr = (BossFightResponse) rw.response;
                    BossFightViewScript bfvs2 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
				
				    if(bfvs2 != null)
				    {
					    // The fight info is set first, then RealHP takes the boss hp, and
					    // SetHp(true) is called after both.
					    bfvs2.bossFightInfo.Response = brr;
					    bfvs2.bossViewInfo.RealHP = brr.Boss_hp;
					    bfvs2.bossViewInfo.SetHp(true);
				    }
				    break;
			    case 81:
				
				    ListPlayerBossFightResponse lpbrr = (ListPlayerBossFightResponse) rw.response;
                    BossFightViewScript bfvs3 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
				
				    if(bfvs3 != null)
				    {
					    bfvs3.ListPlayerBossFight = lpbrr;
				    }
				    break;
			    case 82:
				
				    BossFightResultResponse bfrr = (BossFightResultResponse) rw.response;
                    BossFightViewScript bfvs1 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
				
				    if(bfvs1 != null)
				    {
					    bfvs1.PlayerBossFightResult = bfrr;
				    }

				    break;
			    case 83:
				
				    PlayerBossFightHarmResponse pbfh = (PlayerBossFightHarmResponse) rw.response;
                    BossFightViewScript bfvs4 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
				
				    if(bfvs4 != null)
				    {
					    bfvs4.PlayerBossfightharm = pbfh;
				    }
				    break;
			    case 84:
				
				    PlayerBossFightResponse pbfr = (PlayerBossFightResponse) rw.response;
                    BossFightViewScript bfvs5 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
				
				    if(bfvs5 != null)
				    {
					    bfvs5.bossPlayerResponse = pbfr;
				    }
				    break;
			    case 88:
				
				    BossFightTheEndResponse bfter = (BossFightTheEndResponse) rw.response;
                    BossFightViewScript bfvs6 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
				
				    if(bfvs6 != null)
				    {
					    bfvs6.AddBossResultTips(bfter.Result);
				    }
				
				    break;
			    case 89:
				    ShortMsgResponse smr = (ShortMsgResponse) rw.response;
                    com.think.manager.message.MessageManager.instance.acceptMessage(com.think.manager.message.MessageType.MessageType_ShortMsg, smr);
				    break;
			    case 90:
				    ShortMsgListResponse smlr = (ShortMsgListResponse) rw.response;

                    // Items are copied into a List<TBase>, the element type handed to
                    // MessageManager here; a list typed with a derived element cannot be passed as
                    // List<TBase>, because List<T> is invariant.
                    List<TBase> list = new List<TBase>();

                    for (int i = 0; i < smlr.ShortMsgResponseList.Count; i++)
                    {
                        list.Add(smlr.ShortMsgResponseList[i]);
                    }


                    com.think.manager.message.MessageManager.instance.acceptMessage(com.think.manager.message.MessageType.MessageType_ShortMsg, list);

				    break;
			    case 92:
				    MapItemsListResponse mires = (MapItemsListResponse) rw.response;
				
				    MaterialCollectionViewScript mcvs = 
					    SceneManager.Instance.getSceneViewer<MaterialCollectionViewScript>(60031);
				
				    if(mcvs != null)
				    {
					    mcvs.Response = mires;
				    }
				    break;
			    case 93:
				
				    AwardMenuListResponse amlres = (AwardMenuListResponse) rw.response;
				
				    // The award cache is replaced only when the incoming list is not empty.
				    // Example: with three cached awards and an empty incoming list, the three
				    // stay, and the button is reset below either way.
				    if(amlres.AwardMenuList.Count > 0)
				    {
					    GameCache.awards.Clear();
					    foreach(AwardMenuResponse amr in amlres.AwardMenuList)
					    {
						    GameCache.awards.Add(amr);
					    }
				    }
				    if(MainUI.award != null)
				    {
					    MainUI.award.resetAwardButton();
				    }
				
				    break;
			    case 94:
				
				    HaremResponse harem = (HaremResponse) rw.response;
				
				    HouGongViewScript hgvs = SceneManager.Instance.getSceneViewer<HouGongViewScript>(60035);
				
				    if(hgvs != null)
				    {
					    hgvs.HarmRes = harem;
				    }
				
				    break;
			    case 95:
				
				    HaremListResponse hlresponse = (HaremListResponse) rw.response;
				
				    HouGongViewScript hgvs3 = SceneManager.Instance.getSceneViewer<HouGongViewScript>(60035);
				
				    if(hgvs3 != null)
				    {
					    hgvs3.Response = hlresponse;
				    }
				
				    break;
			    case 96:
				
				    HaremOperateResponse hopresponse = (HaremOperateResponse) rw.response;
				
				    HouGongViewScript hgvs1 = SceneManager.Instance.getSceneViewer<HouGongViewScript>(60035);
				
				    if(hgvs1 != null)
				    {
					    hgvs1.OperateResponse = hopresponse;
				    }
				
				    break;

			    case 97:
				
				    HaremOperateListResponse haremolr = (HaremOperateListResponse) rw.response;
				
				    HouGongViewScript hgvs2 = SceneManager.Instance.getSceneViewer<HouGongViewScript>(60035);
				
				    if(hgvs2 != null)
				    {
					    hgvs2.OperateListResponse = haremolr;
				    }
				break;
			    case 98:
				
				    AwardBoxListRensponse awr = (AwardBoxListRensponse) rw.response;	
				
				    // New mode only caches the award list in GameCache, while old mode hands it to
				    // normal level view 60006.
				    if(GameCache.IsNewDungeon)
				    {
					    GameCache.AwardResponse = awr;
				    }
				    else
				    {
					    NormalLevelView nlv =
						    SceneManager.Instance.getSceneViewer<NormalLevelView>(60006);
					
					    if(nlv != null)
					    {
						    nlv.AwardList = awr;
					    }
				    }
				    break;
			    case 100:
				
				    CureWaterResponse crr =
					    (CureWaterResponse) rw.response;
				
				    CureWaterViewScript cwvs = SceneManager.Instance.getSceneViewer<CureWaterViewScript>(60034);
				
				    if(cwvs != null)
				    {
					    cwvs.Response = crr;
				    }
				    break;
			    case 101:
				
				    // Same pattern as type 79: straight to an open boss view, or cached in
				    // GameCache with a BOSS_FIGHT NetData lock scene registered.
				    BossFightSynopsisListResponse bfsr = (BossFightSynopsisListResponse) rw.response;
                    BossFightViewScript bfvs7 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);

                    if (bfvs7 != null)
                    {
                        bfvs7.BossFightSynopsis = bfsr;
                    }
                    else
                    {
                        GameCache.bossFightSynopsisListResponse = bfsr;

                        com.think.data.cache.lockscene.LockSceneItem lsi = new com.think.data.cache.lockscene.LockSceneItem();

                        lsi.SceneId = (int)SceneID.BOSS_FIGHT;
                        lsi.Style = (byte)LockSceneType.NetData;

                        SceneManager.Instance.AddLockScene(lsi);
                    }
				    break;
			    case 102:
				    UpdateGeneralAttributeListResponse ugalr =
					    (UpdateGeneralAttributeListResponse) rw.response;
				
				
				
					    // Each attribute entry goes through the same single-general update that
					    // type 41 uses.
					    foreach(UpdateGeneralAttributeResponse ugarr in ugalr.AttrList)
					    {
                            com.think.data.cache.general.GeneralManager.instance.UpdateGeneral(ugarr);
					    }
				    

				    break;
			    case 103:
				    break;
			case 104:
                UniqueSkillResponse usresp = (UniqueSkillResponse)rw.response;
			
                    UniqueSkillGroupViewScript usgvs = SceneManager.Instance.getSceneViewer<UniqueSkillGroupViewScript>(60040);
			
			        if(usgvs != null)
                    {
                        // Unique-skill view 60040 receives types 104, 105 and 106 in three
                        // properties: Point, Page and Response.
                        usgvs.Point = usresp;
			        }
				    break;
                
                
			    case 105:
				    UniqueSkillGroupResponse usgres = (UniqueSkillGroupResponse) rw.response;
				
				    UniqueSkillGroupViewScript usgvs1 = SceneManager.Instance.getSceneViewer<UniqueSkillGroupViewScript>(60040);
				
				    if(usgvs1 != null)
				    {
					    usgvs1.Page = usgres;
				    }
				    break;
                
                
			    case 106:
				    UniqueSkillListResponse uslr = (UniqueSkillListResponse) rw.response;
				
				    UniqueSkillGroupViewScript usgvs2 = SceneManager.Instance.getSceneViewer<UniqueSkillGroupViewScript>(60040);
				
				    if(usgvs2 != null)
				    {
					    usgvs2.Response = uslr;
				    }
				    break;
                
			    case 107:
				    ServiceProblemListResponse psr = (ServiceProblemListResponse) rw.response;
				
				    CustomerServiceViewScript ssvs = SceneManager.Instance.getSceneViewer<CustomerServiceViewScript>(60042);
				
				    if(ssvs != null)
				    {
					    ssvs.Response = psr;
				    }
				    break;
			    case 108:
				    UpdateGeneralPropertyResponse ugpres = (UpdateGeneralPropertyResponse) rw.response;
                    com.think.data.cache.general.GeneralManager.instance.UpdateGeneral(ugpres);
				    break;
			    case 109:
				    UpdateGeneralPropertyListResponse ugplres = (UpdateGeneralPropertyListResponse) rw.response;
                    com.think.data.cache.general.GeneralManager.instance.UpdateGeneral(ugplres);
				    break;
			    case 110:
                    AwardMenuResponse amres = (AwardMenuResponse)rw.response;

                    // Upserts by Award_type: a matching entry is replaced and no match appends.
                    // Example: cached types [1, 4] and an incoming 4 replace index 1, while an
                    // incoming 7 gives [1, 4, 7]. With a null cache nothing is stored, but the
                    // button is still reset.
                    if (GameCache.awards != null)
                    {
                        bool isChange = false;

                        for (int i = 0; i < GameCache.awards.Count; i++)
                        {
                            if (GameCache.awards[i].Award_type == amres.Award_type)
                            {
                                GameCache.awards[i] = amres;
                                isChange = true;
                                break;
                            }
                        }

                        if (!isChange)
                        {
                            GameCache.awards.Add(amres);
                        }
                    }
				
                    if(MainUI.award != null)
                    {
					    MainUI.award.resetAwardButton();
				    }

				    break;
			    case 111:
				    
				    UIHintListResponse uhlr = (UIHintListResponse) rw.response;
				    // The id is rewritten on the response object itself, so from here on a DUNGEON
				    // hint is routed by its AutoFight id through the branches below.
				    if(uhlr.UiID == (int)SceneID.DUNGEON)
				    {
					    uhlr.UiID = (int) SceneID.AutoFight;
				    }
				
				    if(uhlr.UiID == (int) SceneID.DUNGEON)
				    {
					    DungeonViewer dvs1 = SceneManager.Instance.getSceneViewer<DungeonViewer>(uhlr.UiID);

					    if(dvs1 != null)
					    {
						    dvs1.ResponseHint = uhlr;
					    }
				    }
				    else if(uhlr.UiID == (int) SceneID.SIGN_IN)
				    {
					    QianDaoViewScript qdvs = SceneManager.Instance.getSceneViewer<QianDaoViewScript>(uhlr.UiID);

					    if(qdvs != null)
					    {
						    qdvs.ResponseHint = uhlr;
					    }
				    }
				    else if(uhlr.UiID == (int) SceneID.FIRST_RECHARGE)
				    {
					    FirstVipViewScript fvvs = SceneManager.Instance.getSceneViewer<FirstVipViewScript>(uhlr.UiID);
					    if(fvvs != null)
					    {
						    fvvs.ResponseHint = uhlr;
					    }
				    }
				    else if(uhlr.UiID == (int) SceneID.EVERYDAY_TOP_MALL)
				    {
					    VipViewScript vvs = SceneManager.Instance.getSceneViewer<VipViewScript>(uhlr.UiID);
					    if(vvs != null)
					    {
						    vvs.ResponseHint = uhlr;
					    }
				    }
				    else if(uhlr.UiID == (int) SceneID.GENERAL_RECRUIT)
				    {
					    GeneralRecruitViewScript grvs = SceneManager.Instance.getSceneViewer<GeneralRecruitViewScript>(uhlr.UiID);
					    if(grvs != null)
					    {
						    grvs.ResponseHint = uhlr;
					    }
				    }
                    else if (uhlr.UiID == 60600)
                    {
				        GeneralStarSynthesisViewer gssv = SceneManager.Instance.getSceneViewer<GeneralStarSynthesisViewer>(60600);

				        if(gssv != null)
				        {
                            for (int i = 0, max = uhlr.UiHintList.Count; i < max; i++)
                            {
                                gssv.synthesisResultInfo.AddSynthesisInfo = uhlr.UiHintList[i].WarningContent;
                            }
                        }
                    }
				    else
				    {
					    // Any other id falls back to the generic SceneViewer.ResponseHint of the
					    // viewer open at that id.
					    SceneViewer sceneViewer1 = SceneManager.Instance.getSceneViewer<SceneViewer>(uhlr.UiID);
					
					    if(sceneViewer1)
					    {
						    sceneViewer1.ResponseHint = uhlr;
					    }
				    }
				
				
				    break;
			    case 112:
				
				    StoreResponse sres = (StoreResponse) rw.response;

                    // Shop view 60227 always takes the single item. Item view 60228 takes it only
                    // when the InstanceID matches the item it is already showing, so a view
                    // showing another item is left alone.
                    ShopView sv1 = SceneManager.Instance.getSceneViewer<ShopView>(60227);
				
				    if(sv1 != null)
				    {
					    sv1.UpdateSingle = sres;
				    }

                    ShopItemInfomationView sivs = SceneManager.Instance.getSceneViewer<ShopItemInfomationView>(60228);

                    if (sivs != null)
                    {
                        if (sivs.Response.InstanceID == sres.InstanceID)
                        {
                            sivs.Response = sres;
                        }
                    }
				
				    break;
			    case 113:
				    StoreListResponse slres = (StoreListResponse) rw.response;
				
				    // List_type 4 fills ShopViewScript at 60072, 1 fills the one at 60044, and 9
				    // fills the store inside country affairs 60803. Any other value goes to
				    // ShopView 60227.
				    if(slres.List_type == 4)
				    {
					    ShopViewScript svs = 
						    SceneManager.Instance.getSceneViewer<ShopViewScript>(60072);
					
					    if(svs != null)
					    {
						    svs.Response = slres;
					    }
				    }
				    else if(slres.List_type == 1)
				    {
					    ShopViewScript svs = SceneManager.Instance.getSceneViewer<ShopViewScript>(60044);
					
					    if(svs != null)
					    {
						    svs.Response = slres;
					    }
				    }
                    else if (slres.List_type == 9)
                    {
					    CountryAffairsViewer cav = 
						    SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
					
					    if(cav != null)
					    {
						    CountryStore cs = cav.countryStore;
						
						    if(cs != null)
						    {
							    cs.Response = slres;
						    }
					    }
				    }
				    else
				    {
					    ShopView sv = SceneManager.Instance.getSceneViewer<ShopView>(60227);
					
					    if(sv != null)
					    {
						    sv.Response = slres;
					    }
				    }
				    break;
			    case 114:
				    StoreUpdateResponse sures = (StoreUpdateResponse) rw.response;
				    ShopViewScript svs1 = SceneManager.Instance.getSceneViewer<ShopViewScript>(60044);
				
				    if(svs1)
				    {
					    svs1.DelShopItem(sures);
				    }
				
				    break;
			    case 115:

				    QianDaoResponse qres = (QianDaoResponse) rw.response;
				
				    QianDaoViewScript qdvs1 = SceneManager.Instance.getSceneViewer<QianDaoViewScript>(60045);
				    if(qdvs1)
				    {
					    qdvs1.Response = qres;
				    }
				
				    break;
			    case 116:
				    PersonsDungeonPlayersResponse pdpres = (PersonsDungeonPlayersResponse) rw.response;
				    PeopleVierScript pvs0 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(60047);

				    if(pvs0)
				    {
					    // Types 116 to 120 all target people-dungeon view 60047, two of them
					    // through its teamList member and the others through properties or methods
					    // on the view.
					    pvs0.teamList.PlayerResponse = pdpres;
				    }
				
				    break;
			    case 117:
				
				    PersonsDungeonPlayersListResponse pdp1res = (PersonsDungeonPlayersListResponse) rw.response;
				    PeopleVierScript pvs2 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(60047);

				    if(pvs2)
				    {
					    pvs2.teamList.playerListResponse = pdp1res;
				    }
				    break;
			    case 118:
				
				    PersonsDungeonUpdateNumberResponse pdunres = (PersonsDungeonUpdateNumberResponse) rw.response;
				    PeopleVierScript pvs3 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(60047);

				    if(pvs3)
				    {
					    pvs3.DungeonUpdateNumberResponse = pdunres;
				    }

				
				    break;
			    case 119:
				    PersonsDungeonResponse pdr = (PersonsDungeonResponse) rw.response;
				    PeopleVierScript pvs5 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(60047);
				
				    if(pvs5)
				    {
					    pvs5.UpdatePersonsDungeonResponse(pdr);
				    }
				
				    break;
			    case 120:
				
				    PersonsDungeonDeleteResponse pdel =(PersonsDungeonDeleteResponse) rw.response;
				
				    PeopleVierScript pvs4 = SceneManager.Instance.getSceneViewer<PeopleVierScript>(60047);
				
				    if(pvs4)
				    {
					    pvs4.DelPersonsDungeonResponse(pdel.Dungeon_instance_id);
				    }
				
				    break;
			    case 121:
				    break;
			    case 122:
				
				    DungeonWarListResponse dwlr = (DungeonWarListResponse) rw.response;
				
				    PropleDungeonListScript pdls = SceneManager.Instance.getSceneViewer<PropleDungeonListScript>(60048);
				
				    if(pdls)
				    {
					    pdls.Response = dwlr;
				    }
				
				    break;
			    case 123:
                    {
					    PersonsDungeonListResponse pdlres = (PersonsDungeonListResponse) rw.response;
					
					    // Unlike types 116 to 120, the dungeon list loads view 60047 and does not
					    // wait for it to be open.
					    PeopleVierScript pvs1 = 
						    SceneManager.Instance.loadScene<PeopleVierScript>(60047);

                        if (pvs1)
					    {
						    pvs1.Response = pdlres;
                        }
                    }
				    break;
			    case 124:
				
				    OprationNotifyResponse opres = (OprationNotifyResponse) rw.response;
                    com.think.data.function.FunctionManager.instance.Response = opres;
				    break;
			    case 125:
				    OprationNotifyListResponse oplr = (OprationNotifyListResponse) rw.response;

                    com.think.data.function.FunctionManager.instance.Responses = oplr;
				    break;
			    case 126:
				    PlayerStrategyResponse psr1 = (PlayerStrategyResponse) rw.response;
				
				    StrategyViewScript svs2 = 
					    SceneManager.Instance.getSceneViewer<StrategyViewScript>(60049);
				
				    // With a cached strategy list, the strategy is upserted by Strategy_id and
				    // passed to the three views that may be open. Without a cache it is not
				    // stored; a strategy request with zero arguments is sent instead.
				    if(GameCache.playerStrategy != null)
				    {
					    bool isNewStrategy = true;
					    // Example: cached ids [2, 5] and an incoming 5 replace index 1, while an
					    // incoming 9 gives [2, 5, 9].
					    for(int i = 0; i < GameCache.playerStrategy.ListStrategy.Count; i++)
					    {
						    if(psr1.Strategy_id == GameCache.playerStrategy.ListStrategy[i].Strategy_id)
						    {
							    GameCache.playerStrategy.ListStrategy[i] = psr1;
							    isNewStrategy = false;
							    break;
						    }
					    }
					
					    if(isNewStrategy)
					    {
						    GameCache.playerStrategy.ListStrategy.Add(psr1);
					    }

					    if(svs2)
					    {
						    svs2.AddPlayerStrategy(psr1);
					    }
					
					    NormalLevelView nlv =
						    SceneManager.Instance.getSceneViewer<NormalLevelView>(60006);
					
					    if(nlv)
					    {
						    nlv.strategyList.StrategyResponse = psr1;
					    }
					
					    DungeonGeneralListViewScript dglvs =
						    SceneManager.Instance.getSceneViewer<DungeonGeneralListViewScript>(60022);
					
					    if(dglvs)
					    {
						    dglvs.strategyList.StrategyResponse = psr1;
					    }
				    }
				    else
				    {
					    RequestFactory.SendPlayerStrategyRequest(0,0,0);
				    }
				    break;
			    case 127:
					
				    // The full strategy list replaces the cache and is then handed to the three
				    // views, with StrategyViewScript also given true as second argument.
				    GameCache.playerStrategy =
					    (PlayerStrategyListResponse) rw.response;
				
				    StrategyViewScript svs3 =
					    SceneManager.Instance.getSceneViewer<StrategyViewScript>(60049);
				
				    if(svs3)
				    {
					    svs3.UpdatePlayerStrategyList(GameCache.playerStrategy,true);
				    }
				
				    NormalLevelView nlv1 =
					    SceneManager.Instance.getSceneViewer<NormalLevelView>(60006);
				
				    if(nlv1)
				    {
					    nlv1.strategyList.StrategyListResponse = GameCache.playerStrategy;
				    }
				
				    DungeonGeneralListViewScript dgvs =
					    SceneManager.Instance.getSceneViewer<DungeonGeneralListViewScript>(60022);
				
				    if(dgvs)
				    {
					    dgvs.strategyList.StrategyListResponse = GameCache.playerStrategy;
				    }
				    break;
			    case 128:
				    AwardDeleteResponse adelres = (AwardDeleteResponse) rw.response;
				
				    if(GameCache.awards != null)
				    {
					    // Removes the first award with the same type. The loop breaks straight
					    // after Remove, because going on with a foreach over a List<T> that was
					    // changed throws InvalidOperationException.
					    foreach(AwardMenuResponse amr in GameCache.awards)
					    {
						    if(amr.Award_type == adelres.Award_type)
						    {
							    GameCache.awards.Remove(amr);
							    break;
						    }
					    }
				    }

				    if(MainUI.award != null)
				    {
					    MainUI.award.resetAwardButton();
				    }
				
					    // After a delete, the awards view 60060 is re-initialised if open, in
					    // addition to the main UI button reset.
					    AwardsViewScript avs1 = SceneManager.Instance.getSceneViewer<AwardsViewScript>(60060);
					
					    if(avs1 != null)
					    {
						    avs1.Init();
					    }
				    break;
			    case 129:
				    PlayerMapItemsResponse pmir = (PlayerMapItemsResponse) rw.response;
				
				    MaterialDetailViewScript mdvs = 
					    SceneManager.Instance.loadScene<MaterialDetailViewScript>(60052);
				
				    // loadScene opens material detail 60052, and the response is assigned to its
				    // result without a null check.
				    mdvs.Response = pmir;
				
				    break;
			    case 130:
				    ChatResponse cr1 = (ChatResponse)rw.response;
                    com.think.manager.chat.ChatManager.instance.Response = cr1;
				    break;
			    case 131:
				
				    BossFightPeopleNumberResponse bfpn = (BossFightPeopleNumberResponse) rw.response;
				
				    BossFightViewScript bfvs8 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
				    if(bfvs8 != null)
				    {
					    bfvs8.BossFightPeopleNumber = bfpn;
				    }
                    else
                    {
                        // Same fallback as types 79 and 101: cache the people count and register
                        // the BOSS_FIGHT NetData lock scene.
                        GameCache.bossFightPeopleNumberResponse = bfpn;
                        com.think.data.cache.lockscene.LockSceneItem lsi = new com.think.data.cache.lockscene.LockSceneItem();

                        lsi.SceneId = (int)SceneID.BOSS_FIGHT;
                        lsi.Style = (byte)LockSceneType.NetData;

                        SceneManager.Instance.AddLockScene(lsi);
                    }
				    break;
			    case 132:
				    WorldCollectResponse wcr = (WorldCollectResponse) rw.response;
				
				    MapScene ms = 
					    SceneManager.Instance.getSceneViewer<MapScene>(50110);
				
				    if(ms)
				    {
					    ms.CollectResponse = wcr;
				    }
				
				    break;
			    case 133:
				    WorldCollectListResponse wclrrr = (WorldCollectListResponse) rw.response;
				
				    MapScene ms1 = 
					    SceneManager.Instance.getSceneViewer<MapScene>(50110);
				
				    if(ms1)
				    {
                        ms1.CollectListResponses = wclrrr;
				    }
				    break;
			    case 134:
				    WorldMapInfluenceResponse wmir = (WorldMapInfluenceResponse) rw.response;
				
				    CountyIntroduceViewScript civs = 
					    SceneManager.Instance.loadScene<CountyIntroduceViewScript>(60058);
				
				    civs.Response = wmir;
				
				    break;
			    case 135:
				    IconListResponse icres = (IconListResponse) rw.response;
				    // Each icon entry sets one function state through the guide manager, by its
				    // state and operation id; type 136 does the same for a single entry.
				    foreach(IconResponse icr in icres.IconList)
				    {
						    com.think.manager.guide.GuideManager.instance.setFunctionStateByOnline(icr.State,icr.Operation_id);
				    }
				    break;
			    case 136:
                {
					    IconResponse icr = (IconResponse) rw.response;
						    com.think.manager.guide.GuideManager.instance.setFunctionStateByOnline(icr.State,icr.Operation_id);
                    }
				    break;
			    case 137:
                {
					    SystemAnnouncesResponse sar = (SystemAnnouncesResponse) rw.response;
					    AnnouncementViewer2 anv1 =
						    SceneManager.Instance.loadScene<AnnouncementViewer2>(60069);
					
					    anv1.Response = sar;
                    }
				    break;
			    case 138:
				    PlayerTreasuryResponse ptyr = (PlayerTreasuryResponse) rw.response;
				    PlunderViewer pv1 = 
					    SceneManager.Instance.getSceneViewer<PlunderViewer>(50114);
				
				    if(pv1)
				    {
					    pv1.Response = ptyr;
				    }
				
				    break;
			    case 139:
				    TreasuryResponse tr1 = (TreasuryResponse) rw.response;
				    GuoKuViewer gkv1 = SceneManager.Instance.getSceneViewer<GuoKuViewer>(60070);
				
				    if(gkv1)
				    {
					    gkv1.Respone = tr1;
				    }
				
				    break;
			    case 140:
				    ThroughDungeonGeneralListResponse tdglr = (ThroughDungeonGeneralListResponse) rw.response;
				
				    TollgateViewScript tvs =
					    SceneManager.Instance.loadScene<TollgateViewScript>(60071);
				
				    if(tvs)
				    {
					    tvs.Response = tdglr;
				    }
				
				    break;
			    case 141:
				    ThroughDungeonGeneralResponse tdgr = (ThroughDungeonGeneralResponse) rw.response;
				
				    TollgateViewScript tvs1 = SceneManager.Instance.getSceneViewer<TollgateViewScript>(60071);
				    if(tvs1)
				    {
					    tvs1.TollgateResponse = tdgr;
				    }
				
				    break;	
			    case 143:
				    ThroughFightListResponse tflr = (ThroughFightListResponse) rw.response;
				
				    TollgateViewScript tvs3 = SceneManager.Instance.getSceneViewer<TollgateViewScript>(60071);
				
				    if(tvs3)
				    {
					    tvs3.TollgateFightList = tflr;
				    }
				
				    break;
			    case 144:
				    YeePayResponse ypr = (YeePayResponse) rw.response;
				    // The payment content is shown as a message, with null as the second argument.
				    DialogManager.instance.OpenMessage(ypr.Content,null);
				    break;
			    case 183:
                    {
					    TopTypeResponse ttr = (TopTypeResponse) rw.response;
					
					    // TopType values 13 and 14 go to country affairs 60803; all others go to
					    // standing view 60203.
					    if(ttr.Type >= 13 && ttr.Type <= 14)
					    {
						    CountryAffairsViewer cav = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
						
						    if(cav != null)
						    {
							    cav.TopResponse = ttr;
						    }
					    }
					    else
					    {
						    StandingViewScript svs = SceneManager.Instance.getSceneViewer<StandingViewScript>(60203);
						
						    if(svs != null)
						    {
							    svs.TopResponse = ttr;
						    }
					    }
				    }
				    break;
			    case 184:
				    TopResponse tres = (TopResponse) rw.response;
				
				    StandingViewScript svs4 =
					    SceneManager.Instance.loadScene<StandingViewScript>(60203);
				
				    svs4.Response = tres;
				
				    break;
			    case 185:
				    InvestitureResponse invres = (InvestitureResponse) rw.response;
				
				    InvestitureViewSript ivsr = SceneManager.Instance.getSceneViewer<InvestitureViewSript>(60204);
				
				    if(ivsr)
				    {
					    ivsr.Response = invres;
				    }
				    break;
			    case 186:
				    ArmyAdviserListResponse aalr = (ArmyAdviserListResponse) rw.response;
				
				    Adviser3View a3v = SceneManager.Instance.getSceneViewer<Adviser3View>(60221);
				
				    if(a3v)
				    {
					    a3v.AdviserListResponse = aalr;
				    }
				    break;
			    case 187:
				    QianDaoArmyAdviserListResponse qdaalr = (QianDaoArmyAdviserListResponse) rw.response;
				
				    Adviser3View a3v1 = SceneManager.Instance.getSceneViewer<Adviser3View>(60221);
				
				    if(a3v1)
				    {
					    a3v1.QianDaoAdviserListResponse = qdaalr;
				    }
				    break;
			    case 188:
				    NewPlunderResponse npr = (NewPlunderResponse) rw.response;
				
				    PlunderEntranceViewer pev = SceneManager.Instance.loadScene<PlunderEntranceViewer>(60230);
				
				    if(pev != null)
				    {
					    pev.Response = npr;
				    }
				    break;
			    case 189:
				    PlayerNewPlunderMapResponse pnpmr = (PlayerNewPlunderMapResponse) rw.response;
				
				    PlunderPlayerViewer ppv = SceneManager.Instance.loadScene<PlunderPlayerViewer>(60231);
				
				    if(ppv != null)
				    {
					    // Type 0 marks the player's own map. For another player's map the cooldown
					    // comes from plunder map view 60232 when it is open and defaults to 60
					    // otherwise. Example: with 60232 open and showing 45, CdTime is 45; with
					    // it closed, CdTime is 60.
					    ppv.IsSelf = pnpmr.Type == 0;
					
					    if(!ppv.IsSelf)
					    {
						    int cdTime = 60;
						    PlunderMapView pmv = SceneManager.Instance.getSceneViewer<PlunderMapView>(60232);
						
						    if(pmv)
						    {
							    cdTime = pmv.cdTime;
						    }
						
						    ppv.CdTime = cdTime;
					    }
					
					    ppv.Response = pnpmr;
				    }
				    break;
			    case 190:
				    NewPlunderPlayerResponse nppr = (NewPlunderPlayerResponse) rw.response;
				
				    PlunderMapView pmv1 = SceneManager.Instance.loadScene<PlunderMapView>(60232);
				
				    if(pmv1 != null)
				    {
					    pmv1.Response = nppr;
				    }
				    break;
			    case 146:
				    PayRecordListResponse pcr1 = (PayRecordListResponse) rw.response;
				    PayLogViewer plvs = SceneManager.Instance.getSceneViewer<PayLogViewer>(60082);
				    if(plvs != null)
				    {
					    plvs.Response = pcr1;
				    }
				    break;
			    case 147:
				    PlayerRecruitGeneralResponse prgr = (PlayerRecruitGeneralResponse) rw.response;
				
                    // Recruit Types below 5 are cached and go to recruit view 60017. Type 5 and
                    // above open or reuse exchange view 60083, which is loaded when not found.
                    if(prgr.Type < 5)
                    {
					    GeneralRecruitViewScript grvs =
						    SceneManager.Instance.getSceneViewer<GeneralRecruitViewScript>(60017);
					    GameCache.RecruitGeneralList = prgr;
					    if(grvs)
					    {
						    grvs.Response = prgr;
					    }

				    }
				    else
				    {
					    RecruitViewScript rvs = SceneManager.Instance.getSceneViewer<RecruitViewScript>(60083);
					    if(rvs == null)
					    {
						    rvs = SceneManager.Instance.loadScene<RecruitViewScript>(60083);
					    }
					    rvs.ExchangeResponse = prgr;
				    }
				
				    break;
			    case 177:
				    SkipHintResponse shres = (SkipHintResponse) rw.response;
				
				    // Skip-hint Type 10 opens dialog event view 60117; every other type goes to
				    // the activity manager.
				    if(shres.Type == 10)
				    {
					    DialogEventViewScript devs = 
						    SceneManager.Instance.loadScene<DialogEventViewScript>(60117);
					
					    devs.Response = shres;
				    }
				    else
				    {
                        com.think.manager.activite_Server.ActiviteManager.instance.Response = shres;
                    }
				    break;
			    case 150:
                    {
					    FunctionHintListResponse fhlr = (FunctionHintListResponse) rw.response;
                        // As with short messages, the hints are copied into a List<TBase> before
                        // they go to MessageManager, here under the Tip message type.
                        List<TBase> results = new List<TBase>();
					
					    foreach (FunctionHintResponse fhr in fhlr.ListHint)
					    {
                            results.Add(fhr);
					    }

                        com.think.manager.message.MessageManager.instance.acceptMessage(com.think.manager.message.MessageType.MessageType_Tip, results);
				    }
				    break;
			    case 149:
                    {
					    FunctionHintResponse fhr1 = (FunctionHintResponse) rw.response;
                        com.think.manager.message.MessageManager.instance.acceptMessage(com.think.manager.message.MessageType.MessageType_Tip, fhr1);

                    }
				    break;
			    case 151://查看武将详情
                {
					    QueryPlayerGeneralDetailResponse qpgdr = (QueryPlayerGeneralDetailResponse) rw.response;
					    PlayerViewer pv2 = SceneManager.Instance.getSceneViewer<PlayerViewer>(60085);
					
					    if(pv2)
					    {

						    pv2.UpdatePlayerGeneral(qpgdr);
					    }
                    }
				    break;
			    case 152://查看玩家详情
				    QueryPlayerDetailResponse qpdr = (QueryPlayerDetailResponse) rw.response;
				    PlayerViewer pv = SceneManager.Instance.getSceneViewer<PlayerViewer>(60085);
				
				    if(pv)
				    {
					    pv.Response = qpdr;
				    }
				    break;
			    case 153:
				    FriendResponse fres = (FriendResponse) rw.response;

                    com.think.data.cache.friend.FriendManager.instance.Response = fres;

				    break;
			    case 154:
				    MyFriendsResponse fsres = (MyFriendsResponse) rw.response;

				    // Each field is applied only when its Thrift __isset flag is set, so a field
				    // the server left out keeps its current value instead of being reset to a
				    // default.
				    if (fsres.__isset.fansNum) {
                        com.think.data.cache.player.PlayerManager.instance.SetProperty(com.think.data.cache.player.Property.fansNum, fsres.FansNum);
                    }

                    if (fsres.__isset.focusOnNum) {
                        com.think.data.cache.player.PlayerManager.instance.SetProperty(com.think.data.cache.player.Property.focusOnNum, fsres.FocusOnNum);
                    }

                    if (fsres.__isset.maxFocusOnNum) {
                        com.think.data.cache.player.PlayerManager.instance.SetProperty(com.think.data.cache.player.Property.maxFocusOnNum, fsres.MaxFocusOnNum);
                    }

                    if (fsres.__isset.friendList) {
                        com.think.data.cache.friend.FriendManager.instance.InitFriendList(fsres.FriendList, (byte)FriendRelationship.Friend);
                    }

                    if (fsres.__isset.brackFriendList) {
                        com.think.data.cache.friend.FriendManager.instance.InitFriendList(fsres.BrackFriendList, (byte)FriendRelationship.Friend_Black);
                    }


				    break;
			    case 155:
				    ExpeditionMenuResponse eres = (ExpeditionMenuResponse) rw.response;
				
				    WorldMenuViewer wmv = SceneManager.Instance.getSceneViewer<WorldMenuViewer>(60088);
				
				    if(wmv != null)
				    {
					    wmv.Response = eres;
				    }
				
				    break;
			    case 156:
				    ExpeditionResponse er = (ExpeditionResponse) rw.response;

				    // Expedition loads boss view 50122 in world-boss mode and builds a menu
				    // response for it out of the expedition's fields.
				    BossFightViewScript bfvs9 = SceneManager.Instance.loadScene<BossFightViewScript>(50122);
				
				    if(bfvs9 != null)
				    {
					    bfvs9.IsWorldBoss = true;
					    BossFightMenuResponse bfmr = new BossFightMenuResponse();
					    // Optional fields are copied only when set, so unset ones keep the
					    // defaults of the new BossFightMenuResponse; Icon is copied without a
					    // check.
					    if(er.__isset.name)
					    {
						    bfmr.BossName = er.Name;
					    }

					    bfmr.Icon = er.Icon;

					    if(er.__isset.max_hp)
					    {
						    bfmr.MaxHp = er.Max_hp;
					    }

					    if(er.__isset.hp)
					    {
						    bfmr.Hp = er.Hp;
					    }

					    if(er.__isset.effect)
					    {
						    bfmr.Effect = er.Effect;
					    }

					    if(er.__isset.player_hp)
					    {
						    bfmr.Player_hp = er.Player_hp;
					    }

					    // The built menu is assigned before the expedition response itself.
					    bfvs9.BossFightMenu = bfmr;

					    bfvs9.Expedition = er;
				    }
				
				
				    break;
			    case 157:
				    ExpeditionFightResponse efr = (ExpeditionFightResponse) rw.response;
                    BossFightViewScript bfvs10 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50122);
                    if (bfvs10 != null)
                    {
                        bfvs10.ExpeditionFight = efr;
                    }
				    break;
			    case 158:
				    ExpeditionFightResultResponse efrr = (ExpeditionFightResultResponse) rw.response;
                    BossFightViewScript bfvs11 = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50122);

                    if(bfvs11 != null)
                    {
					    bfvs11.ExpeditionFightResult = efrr;
                    }
				    break;
			    case 159:
                    {
					    GeneralPeirasmosResponse gpr12 = (GeneralPeirasmosResponse) rw.response;
                        // The trial data is attached to the cached general found by General_id,
                        // and UpdateGeneral is then called with the general that lookup returned.
                        com.think.messages.GeneralResponse gr12 = com.think.data.cache.general.GeneralManager.instance.GetGeneralById(gpr12.General_id);

                        if (gr12 != null)
                        {
                            gr12.GeneralPeirasmos = gpr12;
					    }

					    com.think.data.cache.general.GeneralManager.instance.UpdateGeneral(gr12);
                    }
				    break;
			    case 160:
				    RollDiceResponse rdres = (RollDiceResponse) rw.response;
				    TouZiViewScript tzv =
					    SceneManager.Instance.getSceneViewer<TouZiViewScript>(60090);
				
				    if(tzv)
				    {
					    tzv.Response = rdres;
				    }
				
				    break;
			    case 161:
				    PickPeachResponse ppres =
					    (PickPeachResponse) rw.response;
				
				    HuaRongDaoViewScript hrdvs = 
					    SceneManager.Instance.getSceneViewer<HuaRongDaoViewScript>(60091);
				
				    if(hrdvs)
				    {
					    hrdvs.Response = ppres;
				    }
				
				    break;
			    case 164:
                    {
					    TurnplateResponse tptres = (TurnplateResponse) rw.response;
					
					    TurntableViewScript tables =
						    SceneManager.Instance.getSceneViewer<TurntableViewScript>(60094);
					
					    if(tables)
					    {
						
						    tables.Response = tptres;
					    }
                    }
				    break;
			    case 165:
				    TurnplateRankingListResponse tprlres = 
					    (TurnplateRankingListResponse) rw.response;
				
				    // Ranking_type 0 goes to turntable view 60094; any other value goes to rank
				    // view 60095.
				    if(tprlres.Ranking_type == 0)
				    {
					    TurntableViewScript tables =
						    SceneManager.Instance.getSceneViewer<TurntableViewScript>(60094);
					
					    if(tables)
					    {
						    tables.RankListResponse = tprlres;
					    }
				    }
				    else
				    {
					    TurntableRankViewScript rvs =
						    SceneManager.Instance.getSceneViewer<TurntableRankViewScript>(60095);
					
					    if(rvs)
					    {
						    rvs.Response = tprlres;
					    }
				    }
				    break;
				
				    #region 王城战相关协议
			    case 170:
				    KingsFightLogResponse kfl =
					    (KingsFightLogResponse) rw.response;
					
				    break;

			    case 171:
				
				    KingsFightTableResponse kftres =
					    (KingsFightTableResponse) rw.response;
				    break;
			    case 172:
				
				    KingsResponse kings =
					    (KingsResponse) rw.response;
				    break;
			    case 173:
				
				    KingsFightResponse kingsFight =
					    (KingsFightResponse) rw.response;

				    // The progress routing runs only when fight_propress was sent. Start and end
				    // load the sign-up scene, and values from BattleWarStart up to but not
				    // including BattleWarEnd load the war-rank scene. Example: if BattleWarStart
				    // were 3 and BattleWarEnd 6, progress 5 would route there and 6 would not.
				    if(kingsFight.__isset.fight_propress)
				    {
					    if((int)KingsWarType.BattleStart == kingsFight.Fight_propress || 
						    (int)KingsWarType.BattleEnd == kingsFight.Fight_propress)
					    {
                            KingSignUpViewScript ksuvs = SceneManager.Instance.loadScene<KingSignUpViewScript>((int)SceneID.KING_SIGN);
					
						    if(ksuvs)
						    {
							    ksuvs.Response = kingsFight;
						    }
					    }
					    else if((int)KingsWarType.BattleWarStart <= kingsFight.Fight_propress && 
						    (int)KingsWarType.BattleWarEnd > kingsFight.Fight_propress)
					    {
                            KingWarRankViewScript kwrvs = SceneManager.Instance.loadScene<KingWarRankViewScript>((int)SceneID.KING_WAR);
						    kwrvs.Response = kingsFight;
					    }
				    }

				    // This switch runs after and apart from the progress check, so one response
				    // can fill a scene loaded above and an info view here. ResType values not
				    // listed are ignored.
				    switch(kingsFight.ResType)
				    {
					    case 2:
					    case 3:
					    case 4:
					    case 5:
                            KingWarInfoViewScript kingWarInfoViewScript =
							    SceneManager.Instance.getSceneViewer<KingWarInfoViewScript>((int)SceneID.KING_INFO);
						
						    if(kingWarInfoViewScript)
						    {
							    kingWarInfoViewScript.Response = kingsFight;
						    }
						    break;
					    case 8://擂主信息

							
						    // Champion data loads the champion scene and is passed through
						    // SetMbInfo together with the title, not through a property.
						    KingChampionViewScript kcvs = SceneManager.Instance.loadScene<KingChampionViewScript>((int)SceneID.KING_CHAMPION);
						    kcvs.SetMbInfo(kingsFight.KingsMoBaiResponse,kingsFight.Title);

						    break;
					    case 9:

                            KingHistoryViewScript khvs = SceneManager.Instance.getSceneViewer<KingHistoryViewScript>((int)SceneID.KING_HISTORY);

						    if(khvs)
						    {
							    khvs.Response = kingsFight;
						    }
						
						    break;
					    case 13://决斗战日程

                            KingWarFightLogViewScript kwfls = SceneManager.Instance.getSceneViewer<KingWarFightLogViewScript>((int)SceneID.KING_FIGHT_LOG);

						    if(kwfls)
						    {
							    // The fight-log view receives only the log list from the response.
							    kwfls.Response = kingsFight.KingsFightLogList;
						    }
						    break;
				    }

				    break;
			    case 174:
				    BetMsgResponse bmr =
					    (BetMsgResponse) rw.response;

                KingWarBetViewScript kwbvs1 = SceneManager.Instance.getSceneViewer<KingWarBetViewScript>((int)SceneID.KING_BET);

				    if(kwbvs1)
				    {
					    kwbvs1.Response = bmr;
				    }
				
				    break;
				    #endregion
				
			    case 176:
                    {
					    FirstPayGeneralListResponse fpglr = (FirstPayGeneralListResponse) rw.response;
					
					    // The general list of the response, not the response itself, goes to the
					    // scene loaded by id.
					    GeneralListAttributeViewScript gpvs = SceneManager.Instance.loadScene<GeneralListAttributeViewScript>((int)SceneID.MONTH_GENERAL_ATTR_OPEN);
					
					    if(gpvs)
					    {
						    gpvs.generals = fpglr.GeneralList;
                        }
                    }
				    break;
			    case 178:
				    InheritResponse irres = (InheritResponse) rw.response;
				
				    InheritanceViewScript ivs =
					    SceneManager.Instance.getSceneViewer<InheritanceViewScript>(60118);
				    
				    if(ivs)
				    {
					    ivs.Response = irres;
				    }
				
				    break;
			    case 145:
				    break;
			    case 179:
				    ExclusiveOrdnanceTrainResponse eotr = (ExclusiveOrdnanceTrainResponse) rw.response;

                    // This loads exclusive ordnance view 60202, while type 69 only updates that
                    // view when it is already open.
                    ExclusiveOrdnanceViewScript eovs1 = SceneManager.Instance.loadScene<ExclusiveOrdnanceViewScript>(60202);

                    if (eovs1)
                    {
                        eovs1.ExclusiveResponse = eotr;
                    }


				
				    break;
			    case 180:
                    {
					    GVGObjectResponse gor = (GVGObjectResponse) rw.response;
					    GvgSceneView gsv = SceneManager.Instance.getSceneViewer<GvgSceneView>(50123);
					
					    if(gsv)
					    {
						    gsv.ObjectResponse = gor;
					    }
                    }
				
				    break;
			    case 181:
				    GVGFightResponse gfr = (GVGFightResponse) rw.response;
				    GvgSceneView gsv1 = SceneManager.Instance.getSceneViewer<GvgSceneView>(50123);

				    if(gsv1)
				    {
					    gsv1.FightResponse = gfr;
				    }
				    break;
			    case 182:
				    GVGActionResponse gar = (GVGActionResponse) rw.response;

				    GvgSceneView gsv2 = SceneManager.Instance.getSceneViewer<GvgSceneView>(50123);
				
				    if(gsv2)
				    {
					    gsv2.ActionResponse = gar;
				    }
				    break;
			    case 201:
                    {
					    ClanResponse kr1 = (ClanResponse) rw.response;
					
					    CountryViewer cv = SceneManager.Instance.getSceneViewer<CountryViewer>(60800);
					
					    // Country view 60800 is loaded when not found. Types 202 and 203 use the
					    // same lookup-then-load step; type 201 also updates country affairs 60803
					    // if it is open.
					    if(cv == null)
					    {
						    cv = SceneManager.Instance.loadScene<CountryViewer>(60800);
					    }
					
					    if(cv != null)
					    {
						    cv.UpdateCountryResponse(kr1);
					    }

					
					    CountryAffairsViewer cav1 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
					
					    if(cav1 != null)
					    {
						    cav1.UpdateCountryResponse(kr1);
					    }
                    }
                    break;
			    case 202:
				    ClanInviteListResponse cilr = (ClanInviteListResponse) rw.response;
				    CountryViewer cv1 = SceneManager.Instance.getSceneViewer<CountryViewer>(60800);
				
				    if(cv1 == null)
				    {
					    cv1 = SceneManager.Instance.loadScene<CountryViewer>(60800);
				    }
				    
				    if(cv1 != null)
				    {
					    cv1.ClanInviteList = cilr;
				    }
				    
				    break;
			    case 203:
				    ClanListResponse clr = (ClanListResponse) rw.response;
				    CountryViewer cv2 = SceneManager.Instance.getSceneViewer<CountryViewer>(60800);

				    if(cv2 == null)
				    {
					    cv2 = SceneManager.Instance.loadScene<CountryViewer>(60800);
				    }
				    
				    if(cv2 != null)
				    {
					    cv2.ClanList = clr;
                    }
				    break;
			    case 204:
				    ClanRankingListResponse krlres = (ClanRankingListResponse) rw.response;
				    OfficerArenaViewer oav = SceneManager.Instance.getSceneViewer<OfficerArenaViewer>(60801);
				
				    if(oav == null)
				    {
					    oav = SceneManager.Instance.loadScene<OfficerArenaViewer>(60801);
				    }
				
				    // The arena viewer is looked up, loaded when missing, and assigned without a
				    // further null check.
				    oav.Response = krlres;
				    break;
			    case 205:
				    ClanRankingDetailResponse krdr = (ClanRankingDetailResponse) rw.response;
				    OfficerArenaPlayerViewer oapv = SceneManager.Instance.getSceneViewer<OfficerArenaPlayerViewer>(60802);

				    if(oapv == null)
				    {
					    oapv = SceneManager.Instance.loadScene<OfficerArenaPlayerViewer>(60802);
				    }
				
				    if(oapv != null)
				    {
					    oapv.Response = krdr;
				    }
				    break;
			    case 206:
                    {
					    ClanVoteListResponse cvlr = (ClanVoteListResponse) rw.response;
					
					    CountryElectionViewer cev = SceneManager.Instance.loadScene<CountryElectionViewer>(60805);
					
					    if(cev != null)
					    {
						    cev.Response = cvlr;
					    }
                    }
				    break;
			    case 207:
				    PlayerClanKnowledgeResponse pcpr = (PlayerClanKnowledgeResponse) rw.response;
				
				    
				    CountryAffairsViewer cav2 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
				    if(cav2 != null)
				    {
					    // Clan-technology types 207 to 210 reach the countryTechnology member of
					    // country affairs 60803 and need both the view and that member present.
					    CountryTechnology cSkill = cav2.countryTechnology;
					    if(cSkill)
					    {
						    cSkill.Response = pcpr;
					    }
				    }
				
				    break;
			    case 208:
				    ClanKnowledgeUpgradeResponse ckur = (ClanKnowledgeUpgradeResponse) rw.response;
				
				    CountryAffairsViewer cav3 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
				
				    if(cav3 != null)
				    {
					    CountryTechnology cSkill = cav3.countryTechnology;
					
					    if(cSkill != null)
					    {
						    cSkill.UpgradeResponse = ckur;
					    }
				    }
				    break;
			    case 209:
				    ClanKnowledgeRDResponse ckrdr = (ClanKnowledgeRDResponse) rw.response;
				
				    CountryAffairsViewer cav4 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
				
				    if(cav4 != null)
				    {
					    CountryTechnology cSkill = cav4.countryTechnology;
					
					    if(cSkill != null)
					    {
						    cSkill.RDResponse = ckrdr;
					    }
				    }
				    break;
			    case 210:
				    ClanKnowledgeSpeedResponse cksr = (ClanKnowledgeSpeedResponse) rw.response;
				
				    CountryAffairsViewer cav5 = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
				
				    if(cav5 != null)
				    {
					    CountryTechnology cSkill = cav5.countryTechnology;
					
					    if(cSkill != null)
					    {
						    cSkill.SpeedResponse = cksr;
					    }
				    }
				    break;
			    case 220:
                    {
					    ClanFightEnterInterfaceResponse cfeir = (ClanFightEnterInterfaceResponse) rw.response;
					    CountryFightNoticeViewer cfnv = SceneManager.Instance.loadScene<CountryFightNoticeViewer>(60900);
					
					    if(cfnv != null)
					    {
						    cfnv.Response = cfeir;
					    }
                    }
				
				    break;
			    case 221:
				    ClanFightPointResponse cfpr = (ClanFightPointResponse) rw.response;
				
				    CountryFightMapViewer cfmv =
					    SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
				    
				    if(cfmv != null)
				    {
					    cfmv.PointResponse = cfpr;
				    }
				
				    break;
			    case 223:
				    ClanFightMapResponse cfmr = (ClanFightMapResponse) rw.response;
				
				    CountryFightMapViewer cfvs1 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);

				    // With map 50130 not found, the map response is cached and scene 50130
				    // registered as a lock scene with 0; with it found, the view is updated
				    // directly.
				    if(cfvs1 == null)
				    {
					    GameCache.FightMapResponse = cfmr;
					    SceneManager.Instance.AddLockScene(50130, 0);
				    }
				    else
				    {
					    cfvs1.MapResponse = cfmr;
				    }
				    break;
			    case 224:
				
				    ClanFightPlayerBuffResponse cfpbr = (ClanFightPlayerBuffResponse) rw.response;

                    
				    // Re_type 100 goes to skill view 60907; any other value goes to the FightMain
				    // member of map view 50130.
				    if(cfpbr.Re_type == 100)
				    {
					    CountryFightSkillViewer cfsvs = SceneManager.Instance.getSceneViewer<CountryFightSkillViewer>(60907);

					    if(cfsvs)
					    {
						    cfsvs.BuffResponse = cfpbr;
					    }
				    }
				    else
				    {
					    CountryFightMapViewer cfvs = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
					    if(cfvs != null)
					    {
						    cfvs.FightMain.BuffResponse = cfpbr;
					    }
				    }
				    break;
			    case 225:
				
				    ClanFightPlayerBuffListResponse cfbl = (ClanFightPlayerBuffListResponse) rw.response; 

				    CountryFightMapViewer cfvs2 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
				    
				    // The buff list is cached when map 50130 is not found and passed to its
				    // FightMain otherwise.
				    if(cfvs2 == null)
				    {
					    GameCache.FightBuffList = cfbl;
				    }
				    else
				    {
					    cfvs2.FightMain.BuffListResponse = cfbl;
				    }
				

				    break;
			    case 226:
				
				    ClanFightPlayerSelfResponse cfps = (ClanFightPlayerSelfResponse) rw.response;

				    CountryFightMapViewer cfvs3 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
				
				    if(cfvs3 != null)
				    {
					    cfvs3.PlayerSelfResponse = cfps;
				    }
				
				    break;
			    case 227:
				    EquipmentWashResponse ewres = (EquipmentWashResponse) rw.response;
				
				    XiLianInfo(ewres);
				    break;
			    case 228:
                    {
					    ClanFightResponse cfr = (ClanFightResponse) rw.response;
					
					    // Fight responses are appended to the map view's responseList, and only
					    // while GameCache.IsWorldMap is true.
					    if(GameCache.IsWorldMap){
						    CountryFightMapViewer cfvs = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);

						    if(cfvs != null)
						    {
							    cfvs.responseList.Add(cfr);
						    }
					    }
                    }
				
				    break;
			    case 229:
				    ClanFightResponse2 cfr2 = (ClanFightResponse2) rw.response;

				
				    // ClanFightResponse2 wraps several payloads, and Type picks the one read: 1
				    // fight data, 2 point inside, 3 monster fight, 4 people per point, 5 end
				    // award. Any other Type does nothing.
				    if(cfr2.Type == 1)
				    {
					    CountryFightMapViewer cfvs = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);

					    if(cfvs != null)
					    {
						    cfvs.FightDateResponse = cfr2.FightResponse;
					    }
				    }
				    else if(cfr2.Type == 2)
				    {
					    CountryFightMapViewer cfvs = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
					
					    if(cfvs != null)
					    {
						    cfvs.PointInsideResponse = cfr2.ClanfightPointInsideResponse;
					    }
				    }
				    else if(cfr2.Type == 3)//据点征战商
				    {
					    ClanFightSimpleFightDataResponse fightMonster = cfr2.MonsterFightResponse;
					
					    // A monster fight is shown only when its seat is a point and that seat is
					    // the stronghold the map view holds as current, and only on war view
					    // 60904.
					    if(fightMonster.FightSeat.IsPoint)
					    {
						    CountryFightMapViewer cfvs = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
						    if(cfvs != null && cfvs.CurrentPlayerStrongholdId == fightMonster.FightSeat.SeatId)
						    {
							    CountryFightWarViewer cfwvs = SceneManager.Instance.getSceneViewer<CountryFightWarViewer>(60904);
							
							    if(cfwvs != null)
							    {
								    cfwvs.FightData2 = fightMonster;
							    }
						    }
					    }
				    }
				    else if(cfr2.Type == 4)
				    {
					    CountryFightMapViewer cfvs = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
					
					    if(cfvs != null)
					    {
						    cfvs.PointPlayerNum = cfr2.PointPeopleList;
					    }
				    }
				    else if(cfr2.Type == 5)
				    {
					    CountryFightMapViewer cfvs = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
					
					    if(cfvs != null)
					    {
						    // When the end-point state is 1 or the award's Clan_id is 0, six
						    // country-fight scenes are removed and census 60908 is loaded with the
						    // award. Otherwise the award waits on the map view in
						    // TempAwardResponse.
						    if(cfvs.EndPointState == 1 || cfr2.EndAward.Clan_id == 0)
						    {
							    SceneManager.Instance.RemoveScene((int)SceneID.COUNTRY_FIGHT_TASK);
							    SceneManager.Instance.RemoveScene((int)SceneID.COUNTRY_FIGHT_WAR);
							    SceneManager.Instance.RemoveScene((int)SceneID.COUNTRY_FIGHT_SENIOR_OFFICER);
							    SceneManager.Instance.RemoveScene((int)SceneID.COUNTRY_FIGHT_POINT_INSIDE);
							    SceneManager.Instance.RemoveScene((int)SceneID.COUNTRY_FIGHT_SKILL);
							    SceneManager.Instance.RemoveScene((int)SceneID.COUNTRY_FIGHT_TOP);
							
							
							    CountryCensusViewer ccv = SceneManager.Instance.loadScene<CountryCensusViewer>(60908);
							    ccv.Response = cfr2.EndAward;
						    }
						    else
						    {
							    cfvs.TempAwardResponse = cfr2.EndAward;
						    }
					    }
				    }
				    break;
			    case 232:
                    {
					    OpenPayAwardResponse opar = (OpenPayAwardResponse) rw.response;
					
					    // A non-empty award list or a true Flag opens 60077 with the response;
					    // otherwise scene 60076 is loaded without data.
					    if((opar.OpenPayAwardList != null && opar.OpenPayAwardList.Count > 0) || opar.Flag)
					    {
						    FirstVipViewScript2 fvs2 =
							    SceneManager.Instance.loadScene<FirstVipViewScript2>(60077);
						
						    if(fvs2)
						    {
							    fvs2.Response = opar;
						    }
					    }
					    else
					    {
						    SceneManager.Instance.loadScene(60076);
					    }
                    }
				    break;
			    case 233:
				    OpenWorldMapResponse owmr = (OpenWorldMapResponse) rw.response;
				
				    MapScene ms2 = 
					    SceneManager.Instance.getSceneViewer<MapScene>(50110);
				
				    if(ms2)
				    {
					    ms2.worldMapResponse = owmr;
				    }
				    break;

			    case 234:
				    KillNumRankListResponse knrl = (KillNumRankListResponse) rw.response;
				
				    StandingWorldScript sws =
					    SceneManager.Instance.loadScene<StandingWorldScript>(60242);
				
				    if(sws)
				    {
					    sws.Response = knrl;
				    }
				    break;

			    case 235:
				    NewCrossServerKingsResponse nkr =
					    (NewCrossServerKingsResponse) rw.response;
				
				    // Cross-server responses carry several payloads, and Type picks which one is
				    // read and which view receives it. Views 60611, 60612 and 60614 are loaded
				    // when not found, so each of these branches ends with an open view.
				    if(nkr.Type == 1) //赛期查询战斗数据
				    {
					    CrossServerWar1ViewScript cswv1 = SceneManager.Instance.getSceneViewer<CrossServerWar1ViewScript>(60611);

					    if(cswv1 == null)
					    {
						    cswv1 = SceneManager.Instance.loadScene<CrossServerWar1ViewScript>(60611);
					    }

					    cswv1.Response = nkr.NewCrossServerKingsFightResponse;
				    }
				    else if(nkr.Type == 5) //淘汰赛期查询战斗数据
				    {
					    CrossServerWar2ViewScript cswv2 = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(60612);
					    
					    if(cswv2 == null)
					    {
						    cswv2 = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(60612);
					    }
					    
					    cswv2.Response = nkr.FightWeedOut;
				    }
				    else if(nkr.Type == 6) //淘汰赛期领取排名
				    {
					    CrossServerWar2ViewScript cswv2 = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(60612);
                        
					    if(cswv2 == null)
					    {
						    cswv2 = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(60612);
					    }
                        
					    cswv2.WeedOutResponse = nkr.WeeOutResult;
				    }
				    else if(nkr.Type == 8) //决斗赛期查询积分排名结果
				    {
					    CrossServerWar2ViewScript cswv2 = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(60612);
                        
					    if(cswv2 == null)
					    {
						    cswv2 = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(60612);
					    }
					    
					    cswv2.ScoreResponse = nkr.FightResultConfirmResponse;
				    }
				    else if(nkr.Type == 9)
				    {
					    CrossServerWar2ViewScript cswv2 = SceneManager.Instance.getSceneViewer<CrossServerWar2ViewScript>(60612);
                        
					    if(cswv2 == null)
					    {
						    cswv2 = SceneManager.Instance.loadScene<CrossServerWar2ViewScript>(60612);
					    }
					    
					    cswv2.RefightResponse = nkr.RefreshFoeResponse;
				    }
				    else if(nkr.Type == 7)
				    {
					    CrossServerWar4ViewScript cswv4 = SceneManager.Instance.getSceneViewer<CrossServerWar4ViewScript>(60614);
                        
					    if(cswv4 == null)
					    {
						    cswv4 = SceneManager.Instance.loadScene<CrossServerWar4ViewScript>(60614);
					    }
					    
					    cswv4.ScoreResponse = nkr.ScoreRankResponse;
				    }
				    else if(nkr.Type == 2)//战讯表
				    {
					    BattleCrossFightTableViewScript bcftvs = SceneManager.Instance.loadScene<BattleCrossFightTableViewScript>(60912);

					    if(bcftvs)
					    {
						    bcftvs.Response = nkr.NewCrossServerKingsFightTableResponse;
					    }
				    }
				    else if(nkr.Type == 3)//战讯数据
				    {
					    BattleCrossRecordSelfScript bcrssvs = SceneManager.Instance.loadScene<BattleCrossRecordSelfScript>(60913);
					
					    if(bcrssvs)
					    {
						    // Types 3 and 4 share view 60913. The static typeFight is set before
						    // ListLog so that it holds 3 for the fight log and 4 for the opponent
						    // list.
						    BattleCrossRecordSelfScript.typeFight = nkr.Type;
						    bcrssvs.ListLog = nkr.ListFightLog;
					    }
				    }
				    else if(nkr.Type == 4)//查询对手
				    {
					    BattleCrossRecordSelfScript bcrssvs = SceneManager.Instance.loadScene<BattleCrossRecordSelfScript>(60913);

					    if(bcrssvs)
					    {
						    BattleCrossRecordSelfScript.typeFight = nkr.Type;
						    bcrssvs.ListLog = nkr.ListAgainst;
					    }
				    }
				    break;
			    case 236:
                    {
					    PlayerDebrisBagResponse pdbr = (PlayerDebrisBagResponse)rw.response;
					    ExclusiveEquipmentViewScript eevs = SceneManager.Instance.getSceneViewer<ExclusiveEquipmentViewScript>(60618);
					
					    // Types 236 and 237 open exclusive equipment view 60618 when it is not
					    // found. Types 243 and 244 update it only if it is already open.
					    if(eevs == null)
					    {
						    eevs = SceneManager.Instance.loadScene<ExclusiveEquipmentViewScript>(60618);
					    }
					
					    if(eevs)
					    {
						    eevs.PDebrisBagResponse = pdbr;
                        }
                    }
				    break;
			    case 237:
				    SpecialEquipmentPanelResponse seper = (SpecialEquipmentPanelResponse) rw.response;
				    ExclusiveEquipmentViewScript eevs1 = SceneManager.Instance.getSceneViewer<ExclusiveEquipmentViewScript>(60618);
				
				    if(eevs1 == null)
				    {
					    eevs1 = SceneManager.Instance.loadScene<ExclusiveEquipmentViewScript>(60618);
				    }
				    if(eevs1)
				    {
					    eevs1.EEquipmentResponse = seper;
				    }
				    break;
			    case 239:
				    DoorsMapResponse dmr2 = (DoorsMapResponse) rw.response;
				    ExclusiveLevel el1 = SceneManager.Instance.getSceneViewer<ExclusiveLevel>(60620);

				    if(el1 == null)
				    {
					    // The exclusive level view is loaded when missing and assigned without a
					    // further null check.
					    el1 = SceneManager.Instance.loadScene<ExclusiveLevel>(60620);
				    }
				    el1.Response = dmr2;
				    break;
			    case 240:
				    DoorsMonsterResponse dmr3 = (DoorsMonsterResponse) rw.response;
				    ExclusiveLevelSelect els =
					    SceneManager.Instance.getSceneViewer<ExclusiveLevelSelect>(60622);
				
				    if(els)
				    {
					    els.Response = dmr3;
				    }
				
				    break;
			    case 241:
				    DoorsSweepResponse dsr3 = (DoorsSweepResponse) rw.response;
				    ExclusiveLevel el = SceneManager.Instance.getSceneViewer<ExclusiveLevel>(60620);
				
				    if(el)
				    {
					    el.DsResponse = dsr3;
				    }
				
				    break;
			    case 242:
				    PublicResponse pr1 = (PublicResponse) rw.response;
				    GeneralFireViewer gfv1 = SceneManager.Instance.loadScene<GeneralFireViewer>(50006);
                    
				    if(gfv1)
				    {
					    gfv1.Response = pr1;
				    }
				    break;
			    case 244:
				    SyceeStoreMainResponse ssmr1 = (SyceeStoreMainResponse) rw.response;
				    ExclusiveEquipmentViewScript eevs2 = SceneManager.Instance.getSceneViewer<ExclusiveEquipmentViewScript>(60618);

				    if(eevs2)
				    {
					    eevs2.StoreMainResponse = ssmr1;
				    }
				    break;
			    case 243:
				    SyceeStoreResponse ssr2 = (SyceeStoreResponse) rw.response;
				    ExclusiveEquipmentViewScript eevs3 = SceneManager.Instance.getSceneViewer<ExclusiveEquipmentViewScript>(60618);
				
				    if(eevs3)
				    {
					    eevs3.StoreResponse = ssr2;
				    }
				
				    break;
			    case 191:
				    BloodyBattleCheckpointResponse bbcr = (BloodyBattleCheckpointResponse) rw.response;
				    Pve3MenuView mv1 = SceneManager.Instance.getSceneViewer<Pve3MenuView>(60501);
				
				    if(mv1 != null){
					    mv1.updateMenuItem(bbcr);
				    }
				
				    break;
			    case 192:
				    BloodyBattleEmbattleResponse bber = (BloodyBattleEmbattleResponse) rw.response;
				
				    Pve3FightView fv1 = SceneManager.Instance.loadScene<Pve3FightView>(50127);
				    if(fv1 != null){
					    fv1.EmbattleResponse = bber;
				    }
				
				    break;
			    case 193:
				    BloodyBattleResponse bbr = (BloodyBattleResponse) rw.response;

				    // RespType 1 caches the battle. If fight view 50127 is open it is removed, by
				    // its id and then its scene; if it is not, menu 60501 is loaded.
				    if(bbr.RespType == 1){
					    GameCache.BloodyBattle = bbr;
					    SceneViewer pveFightView = SceneManager.Instance.getSceneViewer(50127);
					    if(pveFightView != null){
						    SceneManager.Instance.RemoveSceneId(50127);
						    SceneManager.Instance.RemoveScene(50127);
					    }
					    else{
						    SceneManager.Instance.loadScene<Pve3MenuView>(60501);
					    }
				    }
				    else if(bbr.RespType == 2){
					    SceneManager.Instance.RemoveSceneId(60501);
					    SceneManager.Instance.RemoveScene(60501);
					    Pve3FightView fv = SceneManager.Instance.loadScene<Pve3FightView>(50127);
					    if(fv != null){
						    fv.Response = bbr;
					    }
				    }
				    else if(bbr.RespType == 3){
					    Pve3FightView fv = SceneManager.Instance.getSceneViewer<Pve3FightView>(50127);
					    if(fv != null){
						    fv.Response = bbr;
					    }
				    }
				
				    break;
			    case 194:
				    BloodyBattleEmbattleListResponse bbelr = (BloodyBattleEmbattleListResponse) rw.response;
                    break;
            case 195:
                com.think.messages.PlayerStarBagResponse psbr = (com.think.messages.PlayerStarBagResponse)rw.response;

                // isBoth stays true until the synthesis view 60600 takes the star list. The
                // upgrade view 60602 receives it only when 60600 was not found, so exactly one of
                // the two open views gets it.
                bool isBoth = true;
                GeneralStarSynthesisViewer gssv1 = SceneManager.Instance.getSceneViewer<GeneralStarSynthesisViewer>(60600);
                if (gssv1 != null)
                {
                    gssv1.StarList = psbr;
                    isBoth = false;
                }

                if (isBoth)
                {
                    GeneralStarUpgradeViewer gsuvs2 = SceneManager.Instance.getSceneViewer<GeneralStarUpgradeViewer>(60602);
                    if (gsuvs2 != null)
                    {
                        gsuvs2.StarList = psbr;
                    }
                }

                break;
            case 196:
                com.think.messages.StarDetailResponse sdr2 = (com.think.messages.StarDetailResponse)rw.response;

                GeneralStarUpgradeViewer gsuvs = SceneManager.Instance.getSceneViewer<GeneralStarUpgradeViewer>(60602);
                if (gsuvs != null)
                {
                    gsuvs.StarDetail = sdr2;
                }
                break;
            case 197:
                com.think.messages.StarBagResponse sbr = (com.think.messages.StarBagResponse)rw.response;
                // General_id 0 also sends the star bag to synthesis view 60600, and upgrade view
                // 60602 receives it for every General_id.
                if (sbr.General_id == 0)
                {
                    GeneralStarSynthesisViewer gssv = SceneManager.Instance.getSceneViewer<GeneralStarSynthesisViewer>(60600);
                    if (gssv != null)
                    {
                        gssv.StarBag = sbr;
                    }
                }
                
                GeneralStarUpgradeViewer gsuvs1 = SceneManager.Instance.getSceneViewer<GeneralStarUpgradeViewer>(60602);
                if (gsuvs1 != null)
                {
                    gsuvs1.StarBag = sbr;
                }
                break;
                case 198:
                    MorrowAwardListResponse morres = (MorrowAwardListResponse) rw.response;
                    // The award list is cached before the exit view is checked, so it is kept even
                    // when the exit view is closed.
                    GameCache.MorrowAward = morres;
                    ExitViewScript vres = SceneManager.Instance.getSceneViewer<ExitViewScript>((int)SceneID.EXIT_GAME);
                    if (vres != null)
                    {
                        // The qiao_dao_num property is converted to an int count, ExitConfig text
                        // is loaded through the version controller, and LitJson maps it onto
                        // ExitAdviserTipConfig.
                        int kejiangCount = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.qiao_dao_num));

                        string jsonResult = SceneManager.Instance.versionController.loadText("ExitConfig");

                        ExitAdviserTipConfig exitConfig = JsonMapper.ToObject<ExitAdviserTipConfig>(jsonResult);


                        // The last adviserTipConfigs entry is the threshold, so the list must hold
                        // at least one entry. Example: with a last threshold of 7, a count of 5
                        // calls setExitConfig and a count of 7 skips it; Response is set in both
                        // cases.
                        if (kejiangCount < exitConfig.adviserTipConfigs[exitConfig.adviserTipConfigs.Count - 1].adviserQianDaoCount)
                        {
                            if (  vres != null )
                            {
                                vres.setExitConfig(exitConfig, kejiangCount);
                            }
                        }
                                               

                        vres.Response = morres;
                    }
                    break;
                case 199:
                    ActiveDegreeResponse adres = (ActiveDegreeResponse) rw.response;
                    // Daily activity loads its scene by SceneID and fills it if the load returned
                    // a viewer.
                    DialySceneView dsvs = SceneManager.Instance.loadScene<DialySceneView>((int)SceneID.DAILY_ACTIVITY);

                    if (dsvs)
                    {
                        dsvs.Response = adres;
                    }
                    break;
                case 200:
                    TurntableResponse tres1 = (TurntableResponse) rw.response;
                    TurntableAwardScript tasvs = SceneManager.Instance.getSceneViewer<TurntableAwardScript>((int)SceneID.TURNTABLE_AWARD);

                    if (tasvs)
                    {
                        tasvs.Response = tres1;
                    }
                    break;
                case 253:
                    // Type 253 only logs an error here and changes no state.
                    Debug.LogError("你被人挤掉了");
                    break;
		    }
        }
	}

    /// <summary>
    /// Routes an equipment-wash response by ResType to the production and batch-wash views, and for
    /// most subtypes also to the bag cache. Each subtype reads its own nested response field, so
    /// ResType and the filled field must agree. A null response is logged and ignored, and a
    /// ResType not listed does nothing.
    /// </summary>
    private void XiLianInfo(EquipmentWashResponse m_response)
    {
        if (m_response == null)
        {
            Debug.Log("error!");
            return;
        }
        
        switch(m_response.ResType)
		{
			// Base wash data goes to the item-info panel of production view 60020 and to the
			// batch-wash view, to each one that is open.
			case (int)GameCache.EquipmentWashType.EquipmentWashBaseData:
				EquipmentWashBaseDataResponse ewbdr =  m_response.EquipmentWashBaseDataResponse;
				ProductionViewScript pvs1 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(60020);
				UpgradeXiLianAllViewer ula1 = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>((int)SceneID.UPGRADE_XILIAN_ALL);
                if (pvs1 != null)
				{
					ProductionItemInfoScript pis = pvs1.itemInfo;
					if(pis != null)
					{
						pis.EquipmentWashBaseDataResponse = ewbdr;
					}
                        
				}
				if(ula1 != null)
				{
					ula1.EquipmentWashBaseDataResponse = ewbdr;
				}
			break;
			case (int)GameCache.EquipmentWashType.EquipmentWashOpen:
				EquipmentWashOpenResponse evor = m_response.EquipmentWashOpenResponse;
				ProductionViewScript pvs2 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(60020);
				
				if(pvs2 != null)
				{
					ProductionItemInfoScript pis = pvs2.itemInfo;
					if(pis != null)
					{
						pis.UnlockXiLian(evor);
					}
				}
                // The bag cache is updated from the unlock response even when the production view
                // is closed.
                com.think.data.cache.package.PackageManager.instance.UpdateBagResponse(evor.BagResponse);
			break;
			case (int)GameCache.EquipmentWashType.EquipmentNormalWash:
				EquipmentNormalWashResponse enwr = m_response.EquipmentNormalWashResponse;
				ProductionViewScript pvs3 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(60020);
				
				// Normal wash: the open production view refreshes the item first and the bag cache
				// is updated after, both guarded against a null nested response.
				if(pvs3 != null && enwr != null)
				{
					pvs3.OnXiLianItem(enwr.BagResponse);
				}

                if (enwr != null)
                {
                    com.think.data.cache.package.PackageManager.instance.UpdateBagResponse(enwr.BagResponse);
                }
                
			break;
			case (int)GameCache.EquipmentWashType.EquipmentWashUpgrade:
				EquipmentWashUpgradeResponse ewur = m_response.EquipmentWashUpgradeResponse;

				ProductionViewScript pvs4 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(60020);

				// An upgrade refreshes the item and then plays the upgrade animation on the
				// item-info panel before the bag cache is updated.
				if(pvs4 != null && ewur != null)
				{
					pvs4.OnXiLianItem(ewur.BagResponse);

					ProductionItemInfoScript pis = pvs4.itemInfo;
					if(pis != null)
					{
						pis.PlayJinJieAnimation();
					}
				}

                if (ewur != null)
                {
                    com.think.data.cache.package.PackageManager.instance.UpdateBagResponse(ewur.BagResponse);
                }

			break;
            case (int)GameCache.EquipmentWashType.EquipmentBatchWash:
                EquipmentBatchWashResponse ebwr = m_response.EquipmentBatchWashResponse;

                UpgradeXiLianAllViewer ulavs4 = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>((int)SceneID.UPGRADE_XILIAN_ALL);
                if(ulavs4 != null)
                {
                    ulavs4.EquipmentBatchWashResponse = ebwr;
                }
                break;
            case (int)GameCache.EquipmentWashType.EquipmentCompleteBatchWash:
                EquipmentCompleteBatchWashResponse ecwr = m_response.EquipmentCompleteBatchWashResponse;
                ProductionViewScript pvs6 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(60020);

                // A completed batch wash goes to three places in order: the production view's
                // item, the batch view's item detail when the bag response is not null, and the
                // bag cache.
                if (pvs6 != null && ecwr != null)
                {
                    pvs6.OnXiLianItem(ecwr.BagResponse);
                }

                UpgradeXiLianAllViewer ulavs5 = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>((int)SceneID.UPGRADE_XILIAN_ALL);
                if (ulavs5 != null && ecwr != null && ecwr.BagResponse != null)
                {
                    ulavs5.ItemDetailResponse = ecwr.BagResponse.ItemDetail;
                }

                if (ecwr != null)
                {
                    com.think.data.cache.package.PackageManager.instance.UpdateBagResponse(ecwr.BagResponse);
                }
                break;
            case (int)GameCache.EquipmentWashType.WashStoneShop:
                WashStoneShopResponse wssr = m_response.WashStoneShopResponse;

                ProductionViewScript pvs7 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(60020);
                
                if (pvs7 != null)
                {
                    ProductionItemInfoScript pis = pvs7.itemInfo;
                    if(pis != null)
                    {
                        pis.WashStoneShopResponse = wssr;
                    }
                }

                break;
            // Subtypes 7 and 8 are matched by number and not by the GameCache enum used in the
            // cases above.
            case 7:

                WashStoneBuyResponse wsbr = m_response.WashStoneBuyResponse;

                ProductionViewScript pvs8 = SceneManager.Instance.getSceneViewer<ProductionViewScript>(60020);

                if(pvs8)
                {
                    ProductionItemInfoScript pis = pvs8.itemInfo;
                    if(pis != null)
                    {
                        pis.WashStoneBuyResponse = wsbr;
                    }
                }

                break;
            case 8:
                InEquipmentBatchWashResponse inwr = m_response.InEquipmentBatchWashResponse;

                UpgradeXiLianAllViewer ulavs6 = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>((int)SceneID.UPGRADE_XILIAN_ALL);
                if (ulavs6 != null)
                {
                    // Only WashDataList is copied into a new EquipmentBatchWashResponse, so the
                    // batch view gets this payload through the setter it uses for batch washes;
                    // every other field of that object keeps its default.
                    EquipmentBatchWashResponse ebwr1 = new EquipmentBatchWashResponse();

                    ebwr1.WashDataList = inwr.WashDataList;

                    ulavs6.EquipmentBatchWashResponse = ebwr1;
                }
                break;
        }
    }
}
