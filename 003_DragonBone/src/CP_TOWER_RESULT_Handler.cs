/*
 * Processes the server's level-result reply in one of three ways. With no payload it only reloads
 * and shows the expedition data. When the sent request carries an expedition result for a level
 * whose table Type is 20, it shows the returned items and broadcasts expedition events. Otherwise
 * it copies rewards, corps level, exp and energy into the shared combat data, stores the mode's
 * cooldown stamp, works out each hero's exp gain for display, and then signals the combat logic
 * that the result arrived.
 */
using System;
using Cmd;
using ProtoBuf;
using UnityEngine;

public class CP_TOWER_RESULT_Handler : IBaseMsgHandler
{

	//  HandleMsg 
	public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
	{
		if (_usErrorcode == (ushort)ErrorCode.ERR_SUCCEED)
		{

			// 发送协议任务系统确实没有tower_result返回数据，所以做如下操作
			if (_byBuff == null)
			{
				YuanzhengPanelLogic.getYuanzhengDataAndShow(true);
				return;
			}


			Tower_Result_Response userRe = SerializerFunc.Deserialize<Tower_Result_Response>(_byBuff);
			// The reply alone does not tell which kind of result this was, so the request bytes
			// passed in as _MsgSend are decoded too, and the branch below depends on them.
			var req = SerializerFunc.Deserialize<TowerResult_Request>(_MsgSend);
			if (req.expedition_result != null && Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(req.expedition_result.toweridx).Type == 20)
			{
				Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(userRe.items);
				Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);
				// The diamond_open flag in the sent request picks the follow-up event: reset when
				// false, award when true.
				if (!req.expedition_result.diamond_open)
				{
					Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.On_Reset_Yuan_Zheng, false);
				}
				else
				{
					Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Get_Award_Yuan_Zheng, false);
				}
			}
			else
			{
				Singleton<DataCenter>.Ins.m_CombatData.rewardItem = userRe.items;
				Singleton<DataCenter>.Ins.m_CombatData.m_CorpsLevel = userRe.mclevel;
				Singleton<DataCenter>.Ins.m_CombatData.m_CorpsExp = userRe.mctub;
				Singleton<DataCenter>.Ins.m_CombatData.m_Energy = userRe.energynum;

				// The mopup timestamp goes to the player data for the story modes and to a fixed
				// brave-maze entry for each challenge mode; other modes leave it unstored.
				if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Normal || Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Elite || Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Legend)
				{
					Singleton<DataCenter>.Ins.m_PlayerData.LevelMopupCDTimeStamp = userRe.mopuptime;
				}
				else if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.GoblinChallenge)
				{
					Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[130200001].EnterCDStamp = userRe.mopuptime;
				}
				else if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.GiantChallenge)
				{
					Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[130200002].EnterCDStamp = userRe.mopuptime;
				}
				else if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.StrengthenStone)
				{
					Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[130200003].EnterCDStamp = userRe.mopuptime;
				}
				else if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Gem)
				{
					Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[130200004].EnterCDStamp = userRe.mopuptime;
				}

				// For each returned hero that took part in this combat, the exp gained is summed
				// across level-ups, using the actor exp table keyed by 110000000 plus level.
				// Example: start at level 5 with 30 exp, level 5 LevelExp 100, level 6 LevelExp
				// 150, end at level 7 with 20 exp gives 70 + 150 + 20 = 240. If the target level
				// is below the start level, the gain stays 0.
				foreach (var itemHero in userRe.heros)
				{
					if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(itemHero.herotid))
						continue;
					ActorData actorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[itemHero.herotid];
					actorData._TargetExp = itemHero.exp;
					actorData._TargetLevel = itemHero.level;
					actorData._expToAdd = 0;
					if (actorData._OriginDatas._Level == actorData._TargetLevel)
						actorData._expToAdd = actorData._TargetExp - actorData._OriginDatas.exptub;
					else if (actorData._TargetLevel > actorData._OriginDatas._Level)
					{
						for (int i = actorData._OriginDatas._Level; i <= actorData._TargetLevel; i++)
						{
							if (i == actorData._OriginDatas._Level)
							{
								actorData._expToAdd += Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(110000000 + actorData._OriginDatas._Level).LevelExp - actorData._OriginDatas.exptub;
							}
							else if (i == actorData._TargetLevel)
							{
								actorData._expToAdd += actorData._TargetExp;
							}
							else
							{
								actorData._expToAdd += Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(110000000 + i).LevelExp;
							}
						}
					}

					//if actor is dead
					if (actorData._State.IsState(ActorStateType.Dead))
					{
						actorData._OriginDatas.exptub = itemHero.exp;
						actorData._OriginDatas._Level = itemHero.level;
					}
				}

				//to count max of actorData._expToAdd
				if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.GiantChallenge || Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arcade ||
					Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.GuildNormal)
				{
					// For these modes, expBossChallange ends as the largest single hero gain from
					// the loop above, or 0 when no returned hero took part.
					Singleton<DataCenter>.Ins.m_CombatData.expBossChallange = 0;
					foreach (var itemHero in userRe.heros)
					{
						// Heroes that were not in this combat are skipped, as above.
						if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(itemHero.herotid))
							continue;
						if (Singleton<DataCenter>.Ins.m_CombatData.expBossChallange < Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[itemHero.herotid]._expToAdd)
						{
							Singleton<DataCenter>.Ins.m_CombatData.expBossChallange = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[itemHero.herotid]._expToAdd;
						}
					}
				}

				ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result);
			}
		}
		else
		{
			Debug.LogError("CP_TOWER_RESULT_Handle server return error: " + _usErrorcode);
		}
	}
}
