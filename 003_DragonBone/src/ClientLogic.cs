/*
 * Hosts the combat scene's logic subsystems and relays combat events to them. Initialization
 * creates each subsystem, choosing the level-state and win/lose logic by the current level mode,
 * and must run before any event is sent. DealWithEvent is the single entry point: it stops skills
 * on exit or failure, hands certain events to LevelMG or CombatSystem first, then passes every
 * event to all subsystems in a fixed order. It also issues uids mapped to data ids.
 */
using UnityEngine;
using System.Collections.Generic;


public class ClientLogic : MonoBehaviour
    {
        #region member

        public ActorLogic _actorLogic;
        public SkillLogic _skillLogic;
        public CombatUILogic _combatUILogic;
        public ActorDataLogic _actorDataLogic;
        public SceneManager _sceneManager;
        public AIMG _AIManager;
		public LevelStatLogic _statLogic;
		public LevelWinOrLoseLogic _levelWinOrLoss;

		public CombatItemDropSystem _ItemDropSystem;

		/// <summary>
		/// Maps uids generated by mapUidToDataId back to their data ids.
		/// </summary>
		private Dictionary<int,int> mapper=new Dictionary<int, int>();
    #endregion

		public RoleDataMG m_RoleDataMG=new RoleDataMG();

        #region single

        private static ClientLogic _ins = null;
        /// <summary>
        /// Found lazily by looking up a scene object named "ClientLogic". It returns null if there
        /// is none, and the lookup is tried again on the next access.
        /// </summary>
        public static ClientLogic Ins
        {
            get
            {
                if (_ins == null)
                {
                    GameObject hostObject = GameObject.Find("ClientLogic");
                    if (hostObject != null)
                    {
                        _ins = hostObject.GetComponent<ClientLogic>();
                    }
                }

                return _ins;
            }
        }

        void OnDestroy()
        {
            // Clears the cached instance so the next Ins access searches the scene again instead
            // of returning a destroyed component.
            if (_ins != null)
            {
                _ins = null;
            }
        }

        #endregion

        #region Interface

        public void Initialization()
        {
            _actorLogic = ActorLogic.CreateActorLogic();
            _skillLogic = SkillLogic.CreateSkillLogic();
            _combatUILogic = CombatUILogic.CreateActorLogic();
            _sceneManager = SceneManager.CreateSceneManager();

			_ItemDropSystem=CombatItemDropSystem.CreateItemDropSystem();

			// Each mode pairs a win/lose rule with a stat tracker. GiantChallenge reuses the boss
			// win/lose logic with the plain stat logic, and any unlisted mode gets the plain pair.
			switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
			{
			case LevelMode.Arcade:
				_levelWinOrLoss = LevelWinOrLoseArcadeLogic.CreateLevelWinOrLoseArcadeLogic();
				_statLogic=LevelStateArcadeLogic.CreateLevelStateArcadeLogic ();
				break;
				
			case LevelMode.GoblinChallenge:
				_levelWinOrLoss = LevelWinOrLoseBossLogic.CreateLevelWinOrLoseBossLogic();
				_statLogic = LevelStatGoblinLogic.CreateLevelStatGoblinLogic ();
				break;
				
			case LevelMode.GuildNormal:
				_levelWinOrLoss = GuildLevelWinOrLostLogic.CreateLevelWinOrLoseBossLogic();
				_statLogic = GuildLevelStatLogic.CreateLevelStatGoblinLogic();
				break;
				
			case LevelMode.GiantChallenge:
				_levelWinOrLoss = LevelWinOrLoseBossLogic.CreateLevelWinOrLoseBossLogic();
				_statLogic = LevelStatLogic.CreateLevelStatLogic ();
				break;
				
			case LevelMode.Challenge:
				_levelWinOrLoss = LevelWinOrLoseChallengeLogic.CreateLevelWinOrLoseChallengeLogic();
				_statLogic = LevelStatChallengeLogic.CreateLevelStatChallengeLogic();
				break;
				
			case LevelMode.Arena:
				_levelWinOrLoss = LevelWinOrLoseArenaLogic.CreateLevelStateWorldArenaLogic();
				_statLogic = LevelStateArenaLogic.CreateLevelStatArenaLogic();
				break;
				
			case LevelMode.WorldBoss:
				_levelWinOrLoss = LevelWinOrLoseWorldBossLogic.CreateLevelWinOrLoseWorldBossLogic();
				_statLogic = LevelStateWorldBossLogic.CreateLevelStateWorldBossLogic ();
				break;
			case LevelMode.Yuanzheng:
				_levelWinOrLoss = LevelWinOrLoseYuanzhengLogic.CreateLevelStateWorldYuanzhengLogic();
				_statLogic = LevelStateYuanzhengLogic.CreateLevelStatYuanzhengLogic();
				break;
			case LevelMode.FriendChallange:
				_levelWinOrLoss = LevelWinOrLoseFriendLogic.CreateLevelStateWorldFriendLogic();
				_statLogic = LevelStateFriendLogic.CreateLevelStatFriendLogic();
				break;
				
			default:
				_levelWinOrLoss = LevelWinOrLoseLogic.CreateLevelWinOrLoseLogic();
				_statLogic = LevelStatLogic.CreateLevelStatLogic();
				break;
			}
			

			_actorDataLogic = ActorDataLogic.CreateActorDataLogic();

			// AIMG is a shared instance that is fetched here, not created.
			_AIManager = AIMG.Ins;

        }

        int prepareOneUid()
        {
            return LevelMG.Ins.generateUid();
        }

        int mapUidToDataId(int dataId)
        {
            int datauid = LevelMG.Ins.generateUid();
            // Dictionary.Add throws if the generated uid is already a key.
            mapper.Add(datauid, dataId);
            return datauid;
        }

        public int getDataIdFromUid(int uid)
        {
            // A uid that was never mapped makes the indexer throw KeyNotFoundException.
            return mapper[uid];
        }

       
        #endregion


        #region net fake

        public void SendEventToLogic(CombatEvent eventName, int targetid = 0, object data = null, delEventFinished delOnFinish = null)
        {
            // Goes straight to DealWithEvent within the same call.
            DealWithEvent(eventName, targetid, data, delOnFinish);
        }

        public void SendEventToCombat(CombatEvent eventName, int targetid = 0, object data = null, delEventFinished delOnFinish = null)
        {
            // Goes to CombatSystem, which broadcasts the event itself without passing through
            // DealWithEvent.
            CombatSystem.Ins.BroadcastEvent(eventName, targetid, data, delOnFinish);
        }

        public void SendEventToServer(CombatEvent eventName, int targetid, object data)
        {
		}

        #endregion

        #region net respond

        public void SendToServer()
        {
        }
        #endregion

        #region Event Processors

        public void DealWithEvent(CombatEvent eventName, int targetid, object datas, delEventFinished delOnFinish = null)
        {
			// Skills are stopped before any subsystem sees the exit or failure event.
			if (eventName == CombatEvent.Exit_Level || eventName == CombatEvent.Level_Failed)
			{
				SkillHandler.stopAll();
			}

			switch (eventName)
            {
				// 先让Level Mgr 处理一下 LevelPrepared 事件, 这样 Initialization 事件才不会过早到来.
                case CombatEvent.Level_Prepared:
                    LevelMG.Ins.OnRecvEvent(eventName, targetid, datas, delOnFinish);
                    break;
				// 下面这些 actor action 必须跳转给承载 combat 运算的 CombatSystem 才行, 
				// 否则由 actor logic 跳回 combat logic 会出现事件被重复分发
				case CombatEvent.Actor_Action_Query_Attack_Target:
				case CombatEvent.Actor_Action_Chase_Target:
				case CombatEvent.Actor_Action_Move_To_Pos:
					SendEventToCombat(eventName, targetid, datas, delOnFinish);
					break;
				default:

					break;
            }
		

            // After the switch, every event, including those handled above, reaches all nine
            // subsystems in this order. Every field must have been set by Initialization, or these
            // calls fail on null.
            _skillLogic.OnRecvEvent(eventName, targetid, datas, delOnFinish);
            _combatUILogic.OnRecvEvent(eventName, targetid, datas, delOnFinish);
            _sceneManager.OnRecvEvent(eventName, targetid, datas, delOnFinish);
            _actorLogic.OnRecvEvent(eventName, targetid, datas, delOnFinish);
            _AIManager.OnRecvEvent(eventName, targetid, datas, delOnFinish);
            _statLogic.OnRecvEvent(eventName, targetid, datas, delOnFinish);
            _levelWinOrLoss.OnRecvEvent(eventName, targetid, datas, delOnFinish);
			_actorDataLogic.OnRecvEvent(eventName, targetid, datas, delOnFinish);
			_ItemDropSystem.OnRecvEvent(eventName,targetid,datas,delOnFinish);
        }
        #endregion

        public void createOneInstance(int uid)
        {
        }






    }
