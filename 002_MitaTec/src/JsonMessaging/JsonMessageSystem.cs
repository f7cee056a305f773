/*
 * Turns lobby server replies into client-side state changes and UI events, and builds a few
 * outgoing requests. Most handlers cast message.ProtoData to the type they expect and do nothing
 * when the cast gives null. They then update the current role held by LobbyClient and publish a
 * named event through GfxForLogicThread, whose object array listeners read by position. The
 * mission list sync reads message.Json directly instead. Position handlers move reported
 * coordinates by a random offset from DelaySync before updating remote observers. Senders build a
 * LobbyJsonMessage, stamp m_Guid, attach a proto body, send it, and log any exception rather than
 * throw.
 */
using System;

using MitaTec;
using MitaTec.Network;
using SyleDor;

namespace LobbyNetwork
{
	internal sealed partial class LobbyNetworkSystem
	{
		#region 允许进入隐藏关卡结果
		/// <summary>
		/// Runs only when both the message and the current role are present, and then takes one of
		/// three paths. A refresh resets the trial info. A result of 0 stores per-difficulty state.
		/// Any other result changes no state. The event at the end is published on every one of
		/// these paths.
		/// </summary>
		private void HandleSecretAreaTrialResult(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json;
			
			Msg_LC_SecretAreaTrialResult result =  message.ProtoData  as Msg_LC_SecretAreaTrialResult;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			if( result != null && role != null)
			{
				if(result.m_Refresh)
				{
					role.SecretAreaTrialInfo.Reset();
				}
				else if(result.m_Result == 0)
				{
					// m_Difficulty is both the current fight marker, cast to Difficulty, and the
					// index into each per-difficulty store. With m_Difficulty = 2, hp, mp, partner
					// hp, fight count and segments are all written at index 2.
					role.SecretAreaTrialInfo.SecretAreaFightNow = (Difficulty)result.m_Difficulty;
					//恢复隐藏关卡 hp mp 历史 伙伴属性

					role.SecretAreaTrialInfo.SecretAreaHp[result.m_Difficulty] = result.m_Hp;
					role.SecretAreaTrialInfo.SecretAreaMp[result.m_Difficulty] = result.m_Mp;
					role.SecretAreaTrialInfo.PartnerHp[result.m_Difficulty] = result.m_PartnerHp;
					role.SecretAreaTrialInfo.SecretAreafightNum[result.m_Difficulty] = result.m_AlreadyFightNum;
					
					role.SecretAreaTrialInfo.SecretAreafightSegments[result.m_Difficulty] = result.m_Segments ;
					

					// A sweep only stores the numbers above. Only a non-sweep run sets
					// CharacterProperty.Key from m_Prime, rebuilds CheckNumbers and asks to enter
					// the scene.
					if(!result.m_Sweept)
					{
						// 隐藏关属性修改
						CharacterProperty.Key = result.m_Prime;

						//记录属性修改值
						role.SecretAreaTrialInfo.CheckNumbers.Clear();
						// CheckNumbers was cleared just above, so after this loop it holds exactly
						// the server's list in the server's order.
						int count = result.m_CheckNumbers.Count;
						for( int i = 0; i < count; ++i )
						{
							role.SecretAreaTrialInfo.CheckNumbers.Add(result.m_CheckNumbers[i]);
						}
						// If no SecretArea is configured for this difficulty, no map request is
						// made, but the event below is still published.
						SecretArea area = SecretAreaProvider.Instance.GetSecretArea(result.m_Difficulty);
						if(area != null)
						{
							GameControler.EnterToPlayMapRequest(area.m_SceneId);
						}
					}
				}
				// Listeners receive result, swept flag and difficulty in that order, even after a
				// refresh or a failed request.
				GfxForLogicThread.PublishGfxEvent( "RequestSecretAreaTrialResult", "event_group_1", new object[] {
																						result.m_Result,
																						result.m_Sweept,
																						result.m_Difficulty,
																					});
			}
												
			
		}
		#endregion
		
		
		#region 隐藏关奖励信息
		/// <summary>
		/// The local currency change does not depend on the scene. The UI event is published only
		/// while the world is in a secret area.
		/// </summary>
		private void HandleSecretAreaTrialAward(LobbyMessaging.LobbyJsonMessage message )
		{
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			LitJson.JsonData data = message.Json;
			
			Msg_LC_SecretAreaTrialAward msg =  message.ProtoData as Msg_LC_SecretAreaTrialAward;
			if (role != null && msg != null)
			{
				SceneDropOut sceneDropOut = SceneDropOutProvider.Instance.GetSceneDropOut(msg.m_AwardId);
				if (sceneDropOut != null)
				{
					// The drop-out's m_Diamond goes into Gold and its m_GoldSum into Money, added
					// to the current values. If no drop-out matches m_AwardId, the currencies are
					// left unchanged.
					role.Gold += sceneDropOut.m_Diamond;
					role.Money += sceneDropOut.m_GoldSum;
				}
				int droutOutid = msg.m_AwardId;
				bool finish = msg.m_Finish;
				if(WorldSystem.Instance.IsSecretArea())
				{
					GfxForLogicThread.PublishGfxEvent( "RequestSecretAreaTrialAward", "event_group_2", new object[] { droutOutid, finish });
				}
			}
		}
		#endregion
		
		
		#region 钻石额外购买次数
		/// <summary>
		/// The role tracks three diamond extra-buy boxes by position, where true means the box can
		/// still be bought.
		/// </summary>
		private void HandleDiamondExtraBuyBoxResult(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json;
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			Msg_LC_DiamondExtraBuyBoxResult result =  message.ProtoData  as Msg_LC_DiamondExtraBuyBoxResult;
			if(role != null && result != null)
			{
				if(result.m_Fresh)
				{
					// A fresh message marks all three boxes, indices 0 to 2, as available again
					// and publishes no event.
					for(int i = 0; i < 3; ++i)
					{
						role.DiamondExtraBuyBox[i] = true;
					}
				}
				else
				{
					// A box place outside 0..2 is ignored without any event, so only valid
					// positions reach the UI.
					if(result.m_BoxPlace >= 0 && result.m_BoxPlace < 3)
					{
						if(result.m_Result == 0)
						{
							role.DiamondExtraBuyBox[result.m_BoxPlace] = false;
							// On success Gold and GoldCash are set to the server's totals, not
							// increased. This differs from the award handler, which adds.
							role.Gold = result.m_Gold;
							role.GoldCash = result.m_GoldCash;
						}
						int money = result.m_AddMoney;
						int gold = result.m_AddGold;
						// itemIds and itemNums are parallel lists: itemNums[i] is the count for
						// itemIds[i].
						System.Collections.Generic.List<int> itemIds = new System.Collections.Generic.List<int>();
						System.Collections.Generic.List<int> itemNums = new System.Collections.Generic.List<int>();
						if (result.m_Items != null && result.m_Items.Count > 0)
						{
							int count = result.m_Items.Count;
							for (int i = 0; i < count; i++)
							{
								int itemid = result.m_Items[i].m_Id;
								int num = result.m_Items[i].m_Num;
								itemIds.Add(itemid);
								itemNums.Add(num);
							}
						}
						
						// Published for success and failure alike. Listeners get added money, the
						// item lists and the result code in that order.
						GfxForLogicThread.PublishGfxEvent( "DiamondBuyReward", "event_group_2", new object[] { money, itemIds,itemNums,result.m_Result});
					}
				}
			}
		}
		#endregion
		
		
		#region 完成任务
		/// <summary>
		/// Marks the mission as completed in the role's mission state and tells the UI with a
		/// FINISH operation and the server's progress string.
		/// </summary>
		private void HandleMissionCompleted(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json;
			JsonDataExtensions.JsonDataExtensions2.GetULong(data, "hYOg8Q4Evo7Hb8PtQK9");
			
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			Msg_LC_MissionCompleted msg_completed =  message.ProtoData  as Msg_LC_MissionCompleted;
			if (msg_completed != null)
			{
				int id = msg_completed.m_MissionId;
				string progress = msg_completed.m_Progress;
				role.GetMissionStateInfo().CompletedMission(id);
				GfxForLogicThread.PublishGfxEvent( "UpgradeTask", "event_group_3", new object[] { id, MissionOperationType.FINISH, progress});
			}
		}
		#endregion
		
		#region 当前可完成任务信息
		/// <summary>
		/// Rebuilds the whole mission state from the "TaskList" array in the JSON body. It clears
		/// first, so a mission missing from the list is dropped locally. An empty array leaves the
		/// state empty and publishes no events.
		/// </summary>
		private void HandleSyncMissionList(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json;
			JsonDataExtensions.JsonDataExtensions2.GetULong(data, "hYOg8Q4Evo7Hb8PtQK9");
			
			RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
			{
				if (role != null)
				{
					MissionStateInfo missionInfo = role.GetMissionStateInfo();
					if (missionInfo != null)
					{
						missionInfo.Clear();
						
						LitJson.JsonData dataArr = data["TaskList"];
						if (dataArr.IsArray && dataArr.Count > 0)
						{
							for (int i = 0; i < dataArr.Count; i++)
							{
								int id = JsonDataExtensions.JsonDataExtensions2.GetInt(dataArr[i], "WTOWRfujLyilaLegoIj");
								// The boolean field of each entry decides the bucket. True becomes
								// COMPLETED with a FINISH event. False becomes UNCOMPLETED with an
								// ADD event. Either way, one UpgradeTask event is published per
								// entry.
								if (JsonDataExtensions.JsonDataExtensions2.GetBool(dataArr[i], "PaCqt1qYs2udlKPt9C4"))
								{
									missionInfo.AddMission(id, MissionStateType.COMPLETED);
									// The progress is set through the collection indexed by id
									// right after AddMission. This depends on AddMission having
									// placed the id in the matching collection.
									missionInfo.CompletedMissions[id].Progress = JsonDataExtensions.JsonDataExtensions2.GetString(dataArr[i], "HdxtgS14vRc4lYYKhpr");
									GfxForLogicThread.PublishGfxEvent( "UpgradeTask", "event_group_3", new object[] { id, MissionOperationType.FINISH, JsonDataExtensions.JsonDataExtensions2.GetString(dataArr[i], "HdxtgS14vRc4lYYKhpr")});
								}
								else
								{
									missionInfo.AddMission(id, MissionStateType.UNCOMPLETED);
									missionInfo.UnCompletedMissions[id].Progress = JsonDataExtensions.JsonDataExtensions2.GetString(dataArr[i], "HdxtgS14vRc4lYYKhpr");
									GfxForLogicThread.PublishGfxEvent( "UpgradeTask", "event_group_3", new object[] { id, MissionOperationType.ADD, JsonDataExtensions.JsonDataExtensions2.GetString(dataArr[i], "HdxtgS14vRc4lYYKhpr")});
								}
							}
						}
					}
				}
			}
		}
		#endregion
		
		#region 系统喇叭
		/// <summary>
		/// A broadcast notice reaches the UI only in the scene kinds listed below. In any other
		/// scene it is dropped, not kept for later.
		/// </summary>
		private void HandleSyncNoticeContent(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json;
			
			Msg_LC_SyncNoticeContent msg =  message.ProtoData as Msg_LC_SyncNoticeContent;
			if(msg != null)
			{
				string content = msg.m_Content;
				int rollNum = msg.m_RollNum;
				if(WorldSystem.Instance.IsPureClientScene() ||
					WorldSystem.Instance.IsPveScene() ||
					WorldSystem.Instance.IsPvpScene() ||
					WorldSystem.Instance.IsMpvpScene() ||
					WorldSystem.Instance.IsCorpsBattleScene() ||
					WorldSystem.Instance.IsMultiPveScene())
				{
					GfxForLogicThread.PublishGfxEvent("SyncNoticeContent", "event_group_4", new object[] { content, rollNum});
				}
			}
		}
		#endregion
		
		#region 无底深渊扫荡结果
		/// <summary>
		/// Handles the reply to an award claim for a scene type. Client data changes only when the
		/// result is OK and a role exists.
		/// </summary>
		private void HandleMpveAwardResult(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json;
			Msg_LC_MpveAwardResult msg =  message.ProtoData as Msg_LC_MpveAwardResult;
			if(msg != null)
			{
				int sceneType = msg.m_SceneType;
				int awardIndex = msg.m_AwardIndex;
				int money = msg.m_AddMoney;
				int gold = msg.m_AddGold;
				int dareCount = msg.m_DareCount;
				int awardCount = msg.m_AwardCount;
				MpveAwardResult result = (MpveAwardResult)msg.m_Result;
				if(result == MpveAwardResult.OK	&&	MitaTec.LobbyClient.Instance.CurrentRole != null)
				{
					RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
					MpveAwardInfo info = null;
					// An OK reply for a scene type with no local entry is logged and stops here.
					// No event is published in that case.
					if(!role.MpveAward.TryGetValue(sceneType, out info))
					{
						LogSystem.Error("无底深渊扫荡返回结果，但本地数据为空");
						return;
					}
					// Marks the claimed award index as taken, copies the server's dare and award
					// counts, and stores the info back under the same key.
					info.IsGet[awardIndex] = true;
					info.DareCount = dareCount;
					info.AwardCount = awardCount;
					role.MpveAward[sceneType] = info;
					System.Collections.Generic.List<int> itemIds = new System.Collections.Generic.List<int>();
					System.Collections.Generic.List<int> itemNum = new System.Collections.Generic.List<int>();
					if (msg.m_Items != null && msg.m_Items.Count > 0)
					{
						int count = msg.m_Items.Count;
						for (int i = 0; i < count; i++)
						{
							int itemid = msg.m_Items[i].m_Id;
							int num = msg.m_Items[i].m_Num;
							itemIds.Add(itemid);
							itemNum.Add(num);
						}
					}
					GfxForLogicThread.PublishGfxEvent( "ResultMpveaward", "event_group_5", new object[] { sceneType,awardIndex,money,itemIds,itemNum, result});
				}
				else
				{
					// This path covers a non-OK result or a missing role. The item lists are sent
					// as null, so listeners must accept null in those two positions.
					GfxForLogicThread.PublishGfxEvent( "ResultMpveaward", "event_group_5", new object[] { sceneType,awardIndex,money,null,null,result});
				}
				
			}
		}
		#endregion
		
		#region 周围玩家位置信息
		/// <summary>
		/// Each nearby user is placed near, not at, the reported spot. DelaySync picks a point 1 to
		/// 4 units away on each axis, and the check below uses the squared distance to that point.
		/// </summary>
		void HandleRequestUsersResult(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json;
			
			Msg_LC_RequestUsersResult msg =  message.ProtoData  as Msg_LC_RequestUsersResult;
			if(msg != null)
			{
				System.Collections.Generic.List< Msg_LC_RequestUsersResult.UserInfo > list = msg.m_Users;
				
				foreach( Msg_LC_RequestUsersResult.UserInfo info in list)
				{
					float x;
					float z;
					DelaySync( info.m_X, info.m_Z, out x, out z );
					float d2 = Geometry.DistanceSquare(info.m_X, info.m_Z, x, z);
					// The threshold is 2 units, compared squared against 4. Offsets of 1.2 and 1.5
					// give 1.44 + 2.25 = 3.69, so the observer is placed straight at the offset
					// point. Offsets of 3 and 1 give 10, so the observer is first set at the
					// reported point and then updated to the offset point.
					if( d2 > 2*2 )
					{
						WorldSystem.Instance.UpdateRemoteObserver(info.m_Guid, info.m_HeroId, info.m_Nick, info.m_X, info.m_Z, info.m_FaceDir,info.m_XSoulItemId,info.m_XSoulLevel,info.m_XSoulExp,info.m_XSoulShowLevel,info.m_WingItemId,info.m_WingLevel,info.m_DressedFashionClothId,info.m_DressedFashionWingId,info.m_DressedFashionWeaponId
						                                        ,info.m_TitleId,info.m_VipMedalId, info.m_RefineId);
						
						WorldSystem.Instance.UpdateRemoteObserver2( info.m_Guid, x, z, info.m_FaceDir );
					}
					else
					{
						WorldSystem.Instance.UpdateRemoteObserver(info.m_Guid, info.m_HeroId, info.m_Nick, x, z, info.m_FaceDir,info.m_XSoulItemId,info.m_XSoulLevel,info.m_XSoulExp,info.m_XSoulShowLevel,info.m_WingItemId,info.m_WingLevel,info.m_DressedFashionClothId,info.m_DressedFashionWingId,info.m_DressedFashionWeaponId,info.m_TitleId,info.m_VipMedalId, info.m_RefineId);
					}
				}
			}
		}
		#endregion

		#region 其他玩家位置信息
		/// <summary>
		/// Updates or removes one remote user from a position reply. A negative coordinate is the
		/// removal signal.
		/// </summary>
		void HandleRequestUserPositionResult(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json; 
			
			Msg_LC_RequestUserPositionResult msg =  message.ProtoData  as Msg_LC_RequestUserPositionResult;
			if(msg != null)
			{
				// 请求的玩家已经不在请求区域里
				if( msg.m_X < 0 || msg.m_Z < 0 )
				{
					WorldSystem.Instance.RemoveRemoteObserver(msg.m_User);
				}
				else
				{
					float x;
					float z;
					// The same random offset as for nearby users is applied before the observer is
					// updated.
					DelaySync( msg.m_X, msg.m_Z, out x, out z );
					
					WorldSystem.Instance.UpdateRemoteObserver2(msg.m_User, x, z, msg.m_FaceDir);
				}
			}
		}
		/// <summary>
		/// Each axis moves by NextFloat() * 3 + 1, which gives 1 to 4 units for NextFloat values
		/// from 0 to 1. An independent Next(2) coin picks the sign for each axis. For x = 10 and an
		/// offset of 2.5, the result is 12.5 or 7.5. The output depends only on the random draws,
		/// not on time.
		/// </summary>
		void DelaySync(float x, float z, out float delayedX, out float delayedZ)
		{
			float xx = Helper.Random.NextFloat() * 3 + 1;
			float zz = Helper.Random.NextFloat() * 3 + 1;
			if(Helper.Random.Next(2)>0)
			{
				delayedX = x + xx;
			}
			else
			{
				delayedX = x - xx;
			}
			
			if(Helper.Random.Next(2)>0)
			{
				delayedZ = z + zz;
			}
			else
			{
				delayedZ = z - zz;
			}	
		}
		#endregion

		#region 更改玩家卡片信息
		/// <summary>
		/// Publishes only nick, level, score and corpsId, in that order, to the player-card UI.
		/// </summary>
		private void HandleSyncPlayerInfo(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json; 
			
			
			Msg_LC_SyncPlayerInfo msg_user_info =  message.ProtoData as Msg_LC_SyncPlayerInfo;
			if(msg_user_info != null)
			{
				string nick = msg_user_info.m_Nick;
				int level = msg_user_info.m_Level;
				int score = msg_user_info.m_Score;
				ulong corpsId = msg_user_info.m_CorpsId;
				int vip = msg_user_info.m_VipMedalId;		// vip医官官衔
				
				GfxForLogicThread.PublishGfxEvent("RequestPlayerInfo", "event_group_6", new object[] { nick, level, score, corpsId});
			}
		}
		/// <summary>
		/// Converts each part of another player's detail message into the client types the UI
		/// expects, then publishes everything in one RequestPlayerDetail event. The fixed argument
		/// order at the end is the contract with the listener.
		/// </summary>
		private void HandleSyncPlayerDetail(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json; 
			
			Msg_LC_SyncPlayerDetail msg_user_detail =  message.ProtoData as Msg_LC_SyncPlayerDetail;
			if(msg_user_detail != null)
			{
				string nick = msg_user_detail.m_Nick;
				int level = msg_user_detail.m_Level;
				int score = msg_user_detail.m_Score;
				int PartnerScore = msg_user_detail.m_PartnerScore;
				int corpsId = msg_user_detail.m_CorpsId;
				int viplv = msg_user_detail.m_VipLv;
				int HeroId = msg_user_detail.m_HeroId;
				int vip = msg_user_detail.m_VipMedalId;		// vip医官官衔
				
				System.Collections.Generic.List<ItemDataInfo> equipInfo = new System.Collections.Generic.List<ItemDataInfo>();
				System.Collections.Generic.List<ItemDataMsg> msgEquips = msg_user_detail.EquipInfo;
				if (msgEquips != null && msgEquips.Count > 0)
				{
					for (int i = 0; i < msgEquips.Count; i++)
					{
						ItemDataInfo equipdata = new ItemDataInfo(0);
						equipdata.ItemGuid      = msgEquips[i].Guid;
						equipdata.ItemId        = msgEquips[i].ItemId;
						equipdata.Level         = msgEquips[i].Level;
						equipdata.ItemNum       = msgEquips[i].Num;
						equipdata.RandomProperty= msgEquips[i].AppendProperty;
						equipdata.EnhanceStarLevel = msgEquips[i].EnhanceStarLevel;
						equipdata.StrengthLevel = msgEquips[i].StrengthLevel;
						equipdata.IsCanTrade	= msgEquips[i].IsCanTrade;
						
						// CreateTime must match "yyyy-MM-dd HH:mm:ss" exactly. Any other text
						// makes ParseExact throw, and the exception leaves this handler before the
						// event is published.
						equipdata.CreateTime = System.DateTime.ParseExact(msgEquips[i].CreateTime, "yyyy-MM-dd HH:mm:ss", null);
						equipInfo.Add(equipdata);
					}
				}
				
				// 宝石数据
				GemDataInfo[] msgGem = new GemDataInfo[12];
				// A card's position in the gem list is its index in msgGem. A null card, or one
				// without Slots, leaves that index null.
				System.Collections.Generic.List<Msg_LC_SyncGems.GemData> gems = msg_user_detail.m_Gems.Gems;
				if (gems != null)
				{
					for (int cardIdx = 0; cardIdx < gems.Count; cardIdx++)
					{
						if (gems[cardIdx] == null || gems[cardIdx].Slots == null)
						{
							continue;
						}
						msgGem[cardIdx] = new GemDataInfo();
						for (int slot = 0; slot < gems[cardIdx].Slots.Count; slot++)
						{
							ItemDataMsg data2 = gems[cardIdx].Slots[slot];
							ItemDataInfo itemData = null;
							// A null slot is still inlaid, as null, so slot numbers stay aligned
							// with the server's list.
							if (data2 != null)
							{
								itemData = new ItemDataInfo(0);
								itemData.ItemGuid       = data2.Guid;
								itemData.ItemId         = data2.ItemId;
								itemData.Level          = data2.Level;
								itemData.ItemNum        = data2.Num;
								itemData.RandomProperty = data2.AppendProperty;
								itemData.EnhanceStarLevel = data2.EnhanceStarLevel;
								itemData.StrengthLevel  = data2.StrengthLevel;
								itemData.IsCanTrade		= data2.IsCanTrade;
							}
							msgGem[cardIdx].InlayGem(slot, itemData);
						}
					}
				}
				
				// 法宝数据
				ItemDataInfo[] msgMagic = new ItemDataInfo[12];
				System.Collections.Generic.List<ItemDataMsg> msgMagics = msg_user_detail.m_Magics.Magics;
				if (msgMagics != null)
				{
					for (int mag = 0; mag < msgMagics.Count; mag++)
					{
						ItemDataMsg data3 = msgMagics[mag];
						
						ItemDataInfo itemData = null;
						// A null entry or an ItemId of 0 or less becomes a null slot, which keeps
						// positions aligned.
						if (data3 != null && data3.ItemId > 0)
						{
							itemData = new ItemDataInfo(0);
							itemData.ItemGuid   = data3.Guid;
							itemData.ItemId     = data3.ItemId;
							itemData.Level      = data3.Level;
							itemData.ItemNum    = data3.Num;
							itemData.RandomProperty = data3.AppendProperty;
							itemData.EnhanceStarLevel = data3.EnhanceStarLevel;
							itemData.StrengthLevel = data3.StrengthLevel;
							itemData.IsCanTrade	= data3.IsCanTrade;
							
							itemData.CreateTime = System.DateTime.ParseExact(data3.CreateTime, "yyyy-MM-dd HH:mm:ss", null);
						}
						// Only list positions 0 to 11 fit the 12-slot array. Later entries are
						// converted but not stored.
						if (mag >= 0 && mag < 12)
						{
							msgMagic[mag] = itemData;
						}
					}
				}
				
				// 伙伴信息
				System.Collections.Generic.List<ArenaPartnerInfo> partnerList = new System.Collections.Generic.List<ArenaPartnerInfo>();
				// Only id, skill stage and addition level are copied into each partner entry, in
				// list order.
				System.Collections.Generic.List<PartnerDataMsg> Partners = msg_user_detail.Partners;
				if (Partners != null && Partners.Count > 0)
				{
					for (int i = 0; i < Partners.Count; i++)
					{
						ArenaPartnerInfo info = new ArenaPartnerInfo();
						info.id = Partners[i].Id;
						info.SkillStage = Partners[i].SkillStage;
						info.AdditionLevel = Partners[i].AdditionLevel;
						partnerList.Add(info);
					}
				}
				
				// 天赋技能数据
				System.Collections.Generic.List<TalentCardInfo> talentCard = new System.Collections.Generic.List<TalentCardInfo>();
				System.Collections.Generic.List<TalentDataMsg> Talents = msg_user_detail.Talents;
				if (Talents != null && Talents.Count > 0)
				{
					for (int i = 0; i < Talents.Count; i++)
					{
						TalentCardInfo Info = new TalentCardInfo();
						// The talent's numeric slot is cast to EquipSlot without a range check.
						Info.Slot = (EquipSlot)Talents[i].Slot;
						Info.ItemGuid = Talents[i].ItemGuid;
						Info.ItemId = Talents[i].ItemId;
						Info.Level = Talents[i].Level;
						Info.Experience = Talents[i].Experience;
						talentCard.Add(Info);
					}
				}
				
				// 时装及武器皮肤数据
				System.Collections.Generic.List<FashionDataInfo> fashionInfo = new System.Collections.Generic.List<FashionDataInfo>();
				System.Collections.Generic.List<FashionMsg> FashonInfo = msg_user_detail.FashonInfo;
				if (FashonInfo != null && FashonInfo.Count > 0)
				{
					for (int i = 0; i < FashonInfo.Count; i++)
					{
						FashionDataInfo Info = new FashionDataInfo();
						// The fashion id m_FsnId becomes ItemID, together with the remaining
						// lifetime in seconds.
						Info.ItemID = FashonInfo[i].m_FsnId;
						Info.DeadlineSeconds = FashonInfo[i].m_DeadlineSeconds;
						fashionInfo.Add(Info);
					}
				}
				
				FashionHideMsg fashionHide = msg_user_detail.FashionHide;
				
				System.Collections.Generic.List<RefineDataMsg> RefinesInfo = msg_user_detail.Refines;
				System.Collections.Generic.List<RefineInfo> refines = new System.Collections.Generic.List<RefineInfo>();
				// Only each refine's Level is copied, and the list order is kept.
				if(RefinesInfo != null)
				{
					for(int i = 0;i < RefinesInfo.Count;i++)
					{
						RefineInfo info = new RefineInfo();
						info.Level = RefinesInfo[i].Level;
						refines.Add(info);
					}
				}
				
				// corpsId here is an int, while the player-card event sends a ulong, so each
				// listener must unbox the matching type.
				GfxForLogicThread.PublishGfxEvent("RequestPlayerDetail", "event_group_6", new object[] {nick, HeroId, level, score, PartnerScore, corpsId, viplv, equipInfo, partnerList, talentCard, fashionInfo, msgGem ,msgMagic, refines});
			}
		}
		#endregion
		
		
		/// <summary>
		/// Publishes RequestPlayerFashionInfo with no arguments. The message body is not read.
		/// </summary>
		private void HandleRequestPlayerFashionInfo(LobbyMessaging.LobbyJsonMessage message )
		{
			LitJson.JsonData data = message.Json; 
			GfxForLogicThread.PublishGfxEvent("RequestPlayerFashionInfo", "event_group_6", new object[] { });
		}
		#region 体力查询
		/// <summary>
		/// The vigor request carries only the guid and has no proto body.
		/// </summary>
		private void RequestVigor()
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage sendmessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestVigor);
				// Each outgoing request is stamped with m_Guid under the same key the incoming
				// handlers read.
				JsonDataExtensions.JsonDataExtensions2.SetULong(sendmessage.Json, "hYOg8Q4Evo7Hb8PtQK9", m_Guid);
				SendNodeMessage(sendmessage);
			}
			catch (Exception e)
			{
				// Failures are logged with message and stack trace and then swallowed, so the
				// caller is never told that the send failed.
				LogSystem.Error("JsonMessageSystem.RequestVigor exception: {0}\n{1}", new object[]
				{
					e.Message,
					e.StackTrace
				});
			}
		}
		#endregion

		#region 新手引导 请求
		/// <summary>
		/// Sends the guide flag with key as m_Bit and value as m_Num.
		/// </summary>
		private void SetNewbieFlag(int key,int value)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage sendmessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.SetNewbieFlag);
				JsonDataExtensions.JsonDataExtensions2.SetULong(sendmessage.Json, "hYOg8Q4Evo7Hb8PtQK9", m_Guid);

				Msg_CL_SetNewbieFlag msg = new Msg_CL_SetNewbieFlag();
				msg.m_Bit = key;
				msg.m_Num = value;
				sendmessage.ProtoData = msg;

				SendNodeMessage(sendmessage);
			}
			catch (Exception e)
			{
				LogSystem.Error("JsonMessageSystem.Newbie exception: {0}\n{1}", new object[]
				{
					e.Message,
					e.StackTrace
				});
			}
		}

		/// <summary>
		/// Like SetNewbieFlag, but it sends only the bit and no value.
		/// </summary>
		private void RecordNewbieFlag(int key)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage sendmessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RecordNewbieFlag);
				JsonDataExtensions.JsonDataExtensions2.SetULong(sendmessage.Json, "hYOg8Q4Evo7Hb8PtQK9", m_Guid);

				Msg_CL_RecordNewbieFlag msg = new Msg_CL_RecordNewbieFlag();
				msg.m_Bit = key;
				sendmessage.ProtoData = msg;

				SendNodeMessage(sendmessage);
			}
			catch (Exception e)
			{
				LogSystem.Error("JsonMessageSystem.Newbie exception: {0}\n{1}", new object[]
				{
					e.Message,
					e.StackTrace
				});
			}
		}
		#endregion
		
		#region 上报帧率
		/// <summary>
		/// Both the frame rate and the name are sent as strings, with name going into m_Nickname.
		/// </summary>
		private void UploadFps(string fps, string name)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage sendmessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UploadFPS);
				JsonDataExtensions.JsonDataExtensions2.SetULong(sendmessage.Json, "hYOg8Q4Evo7Hb8PtQK9", m_Guid);
				Msg_CL_UploadFPS msg = new Msg_CL_UploadFPS();
				msg.m_Fps = fps;
				msg.m_Nickname = name;
				sendmessage.ProtoData = msg;
				SendNodeMessage(sendmessage);
			}
			catch (Exception e)
			{
				LogSystem.Error("JsonMessageSystem.UploadFPS exception: {0}\n{1}", new object[]
				{
					e.Message,
					e.StackTrace
				});
			}
		}
		#endregion
		#region 请求角色新手引导标志
		/// <summary>
		/// Same shape as SetNewbieFlag, but with its own message id and proto type, so the server
		/// handles action flags separately.
		/// </summary>
		private void SetNewbieActionFlag(int key, int value)
		{
			try
			{
				LobbyMessaging.LobbyJsonMessage sendmessage = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.SetNewbieActionFlag);
				JsonDataExtensions.JsonDataExtensions2.SetULong(sendmessage.Json, "hYOg8Q4Evo7Hb8PtQK9", m_Guid);

				Msg_CL_SetNewbieActionFlag msg = new Msg_CL_SetNewbieActionFlag();
				msg.m_Bit = key;
				msg.m_Num = value;
				
				sendmessage.ProtoData = msg;

				SendNodeMessage(sendmessage);
			}
			catch (Exception e)
			{
				LogSystem.Error("JsonMessageSystem.newbie exception: {0}\n{1}", new object[]
				{
					e.Message,
					e.StackTrace
				});
			}
		}
		#endregion
	}
}
