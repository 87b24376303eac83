public sealed partial class SerializeInterface : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Chooses the typed Read overload for a message or enum from its integer key, then passes
    /// along the existing object and the reader and returns the boxed result. There are 258 keys, 0
    /// to 257, with one type each. The cast in each case fixes at compile time which overload is
    /// bound. A key's position in this switch and the type in its cast must therefore stay paired.
    /// Moving a case line would make a key read data as a different type without any compile error.
    /// </summary>
    protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
    {
        // Keys fall into contiguous namespace blocks: 0-10 are ChatProtocol types, 11-15 are
        // ClientProtocol types and 16-257 are Cmd types. Nested types have their own keys next to
        // their outer type. Inserting a new type in the middle shifts the meaning of every later
        // key, so any change must keep this numbering identical to the numbering of whatever
        // computes the key.
        switch (key)
        {
            // Casting null to a class type succeeds, so when there is no existing instance, null
            // is handed to the overload unchanged. A non-null object of an unrelated class throws
            // InvalidCastException before the reader is touched, so a key and value mismatch fails
            // here rather than inside the reader.
            case 0: return Read((ChatProtocol.BillboardList)value, source);
            case 1: return Read((ChatProtocol.Chat_RoleInfo)value, source);
            case 2: return Read((ChatProtocol.Chat_RoleInfo_List)value, source);
            // Request and response message types each get their own key even when their names
            // differ only by suffix. For example, ChatToLocal_Request is key 5 and
            // ChatToLocal_Response is key 6, so the two are never read through a shared overload.
            case 3: return Read((ChatProtocol.ChatLocal_Request)value, source);
            case 4: return Read((ChatProtocol.ChatRecord_List)value, source);
            case 5: return Read((ChatProtocol.ChatToLocal_Request)value, source);
            case 6: return Read((ChatProtocol.ChatToLocal_Response)value, source);
            case 7: return Read((ChatProtocol.ChatToRole_Request)value, source);
            case 8: return Read((ChatProtocol.ChatToRole_Response)value, source);
            case 9: return Read((ChatProtocol.LoadTalk_Request)value, source);
            case 10: return Read((ChatProtocol.RoleUid_Request)value, source);
            // Key 11 begins the ClientProtocol block. Types from three namespaces share one
            // numbering, so the namespace alone does not tell which key a type has.
            case 11: return Read((ClientProtocol.HeartBeat_Response)value, source);
            case 12: return Read((ClientProtocol.RedPoint)value, source);
            // This is the first of 8 enum keys: 13, 48, 106, 182, 183, 184, 188 and 237. An enum
            // arrives boxed, and unboxing null into a value type throws NullReferenceException, so
            // the conditional supplies the zero value instead. For example, key 13 with null reads
            // with default(RedPointType), the value whose number is 0. Key 13 with a boxed
            // RedPointType unboxes that value.
            case 13: return Read(value == null ? default(ClientProtocol.RedPointType) : (ClientProtocol.RedPointType)value, source);
            case 14: return Read((ClientProtocol.UnlockHeroList)value, source);
            case 15: return Read((ClientProtocol.UnlockHeroStuct)value, source);
            // Key 16 begins the Cmd block, which runs to the last key, 257, and holds most of the
            // types. Cases here cast to Cmd types only.
            case 16: return Read((Cmd.Achieve_Request)value, source);
            case 17: return Read((Cmd.AchieveData)value, source);
            case 18: return Read((Cmd.AchieveDetailData)value, source);
            case 19: return Read((Cmd.AchieveList)value, source);
            case 20: return Read((Cmd.AchieveList_Request)value, source);
            case 21: return Read((Cmd.ActivationCode_Request)value, source);
            case 22: return Read((Cmd.Activity_Request)value, source);
            case 23: return Read((Cmd.ActivityData)value, source);
            case 24: return Read((Cmd.ActivityInfo)value, source);
            case 25: return Read((Cmd.ActivityInfo_Response)value, source);
            case 26: return Read((Cmd.ActivityList)value, source);
            case 27: return Read((Cmd.ActivitySimple)value, source);
            case 28: return Read((Cmd.ActivitySimpleList)value, source);
            case 29: return Read((Cmd.AllRanking_Request)value, source);
            case 30: return Read((Cmd.AllRankingData)value, source);
            case 31: return Read((Cmd.AllRankingList)value, source);
            case 32: return Read((Cmd.ArenaAward_Response)value, source);
            case 33: return Read((Cmd.ArenaEnter_Request)value, source);
            case 34: return Read((Cmd.ArenaEnter_Response)value, source);
            case 35: return Read((Cmd.ArenaInfo)value, source);
            case 36: return Read((Cmd.ArenaPlayerData)value, source);
            case 37: return Read((Cmd.ArenaRank_Data)value, source);
            case 38: return Read((Cmd.ArenaRank_List)value, source);
            case 39: return Read((Cmd.ArenaReport_Data)value, source);
            case 40: return Read((Cmd.ArenaReport_List)value, source);
            case 41: return Read((Cmd.ArenaResult_Request)value, source);
            case 42: return Read((Cmd.ArenaResult_Response)value, source);
            case 43: return Read((Cmd.ArenaRole)value, source);
            case 44: return Read((Cmd.ArenaRole_List)value, source);
            case 45: return Read((Cmd.ArenaRule_Response)value, source);
            case 46: return Read((Cmd.AshopData)value, source);
            case 47: return Read((Cmd.AshopItem)value, source);
            // AShopType is an enum and uses the same null guard as key 13. Without the guard, a
            // fresh read with no existing value would throw on the unbox instead of starting from
            // the zero value.
            case 48: return Read(value == null ? default(Cmd.AShopType) : (Cmd.AShopType)value, source);
            case 49: return Read((Cmd.ATeamData_list)value, source);
            case 50: return Read((Cmd.Balance_Reponse)value, source);
            // Server is nested inside Balance_Reponse and has its own key, 51, directly after its
            // outer type's key, 50. The cast uses the full nested path, so a top-level type named
            // Server elsewhere would not be selected here.
            case 51: return Read((Cmd.Balance_Reponse.Server)value, source);
            case 52: return Read((Cmd.Balance_Request)value, source);
            case 53: return Read((Cmd.Bcamp_Response)value, source);
            case 54: return Read((Cmd.BcampHero_Response)value, source);
            case 55: return Read((Cmd.BindingVisitor_Request)value, source);
            case 56: return Read((Cmd.Blessing)value, source);
            case 57: return Read((Cmd.Blessing_Request)value, source);
            case 58: return Read((Cmd.BlessingList)value, source);
            case 59: return Read((Cmd.BossResult_Request)value, source);
            case 60: return Read((Cmd.BossRole)value, source);
            case 61: return Read((Cmd.BossRoleList)value, source);
            case 62: return Read((Cmd.BusinessCheck_Request)value, source);
            case 63: return Read((Cmd.BusinessCheck_Response)value, source);
            case 64: return Read((Cmd.BusinessData_Response)value, source);
            case 65: return Read((Cmd.BusinessDataList)value, source);
            case 66: return Read((Cmd.BusinessOrder_Request)value, source);
            case 67: return Read((Cmd.BusinessOrder_Response)value, source);
            case 68: return Read((Cmd.BusinessPay_Request)value, source);
            case 69: return Read((Cmd.Card_Item_Request)value, source);
            case 70: return Read((Cmd.Challenge_list)value, source);
            case 71: return Read((Cmd.ChallengeData)value, source);
            case 72: return Read((Cmd.ChallengeLock_Request)value, source);
            case 73: return Read((Cmd.ChallengeTeam_list)value, source);
            case 74: return Read((Cmd.ChangeAvatar_Request)value, source);
            case 75: return Read((Cmd.ConsumeItem_Request)value, source);
            case 76: return Read((Cmd.Count_Request)value, source);
            case 77: return Read((Cmd.CreateGuild_Request)value, source);
            case 78: return Read((Cmd.CreateHero_Request)value, source);
            case 79: return Read((Cmd.CreateRole_Request)value, source);
            case 80: return Read((Cmd.DailyTask)value, source);
            case 81: return Read((Cmd.Dead_Request)value, source);
            case 82: return Read((Cmd.Dead_Response)value, source);
            case 83: return Read((Cmd.Email_Response)value, source);
            case 84: return Read((Cmd.EmailIdx_Request)value, source);
            case 85: return Read((Cmd.EmailItem_Response)value, source);
            case 86: return Read((Cmd.EmailList_Response)value, source);
            case 87: return Read((Cmd.Energy_Response)value, source);
            case 88: return Read((Cmd.Eqiup_MagicValue)value, source);
            case 89: return Read((Cmd.EquipBreak_Request)value, source);
            case 90: return Read((Cmd.EquipCreate_Request)value, source);
            case 91: return Read((Cmd.EquipEvolve_Request)value, source);
            case 92: return Read((Cmd.EquipGem_Request)value, source);
            case 93: return Read((Cmd.EquipWash_Request)value, source);
            case 94: return Read((Cmd.ExpeditionTowerInfo)value, source);
            case 95: return Read((Cmd.FightResult_Request)value, source);
            case 96: return Read((Cmd.FindGuild_Request)value, source);
            case 97: return Read((Cmd.FirstRechargeData)value, source);
            case 98: return Read((Cmd.FriendEnergy_Request)value, source);
            case 99: return Read((Cmd.FriendEnergy_Response)value, source);
            case 100: return Read((Cmd.FriendEnergyData)value, source);
            case 101: return Read((Cmd.FriendGift_Request)value, source);
            case 102: return Read((Cmd.FriendGift_Response)value, source);
            case 103: return Read((Cmd.FriendGiftData)value, source);
            case 104: return Read((Cmd.FriendLog)value, source);
            case 105: return Read((Cmd.FriendLog_List)value, source);
            // FriendLogType is an enum nested in FriendLog, so it takes the null-guarded unboxing
            // form rather than a plain cast. Its key, 106, comes right after FriendLog_List at
            // 105.
            case 106: return Read(value == null ? default(Cmd.FriendLog.FriendLogType) : (Cmd.FriendLog.FriendLogType)value, source);
            case 107: return Read((Cmd.FriendPraiseDropInfo)value, source);
            case 108: return Read((Cmd.FriendPraiseDropList)value, source);
            case 109: return Read((Cmd.FriendPvPEnter_Request)value, source);
            case 110: return Read((Cmd.FriendPvPResult_Request)value, source);
            case 111: return Read((Cmd.FtCap_Request)value, source);
            case 112: return Read((Cmd.GameRole_Reponse)value, source);
            case 113: return Read((Cmd.GetTeam_Request)value, source);
            case 114: return Read((Cmd.Guild_Response)value, source);
            case 115: return Read((Cmd.GuildApply_Request)value, source);
            case 116: return Read((Cmd.GuildApplyData)value, source);
            case 117: return Read((Cmd.GuildApplyList)value, source);
            case 118: return Read((Cmd.GuildApplyList_Request)value, source);
            case 119: return Read((Cmd.GuildConvFB_Request)value, source);
            case 120: return Read((Cmd.GuildDonate_List)value, source);
            case 121: return Read((Cmd.GuildDonate_Request)value, source);
            case 122: return Read((Cmd.GuildList)value, source);
            case 123: return Read((Cmd.GuildList_Request)value, source);
            case 124: return Read((Cmd.GuildLog_Request)value, source);
            case 125: return Read((Cmd.GuildLog_Response)value, source);
            case 126: return Read((Cmd.GuildLogList)value, source);
            case 127: return Read((Cmd.GuildMemberChange_Request)value, source);
            case 128: return Read((Cmd.GuildMemberData)value, source);
            case 129: return Read((Cmd.GuildMemberList)value, source);
            case 130: return Read((Cmd.GuildMemberList_Request)value, source);
            case 131: return Read((Cmd.GuildNotice_Request)value, source);
            case 132: return Read((Cmd.GuildReview_Request)value, source);
            case 133: return Read((Cmd.GuildShop_Response)value, source);
            case 134: return Read((Cmd.GuildShopData)value, source);
            case 135: return Read((Cmd.Hero_Response)value, source);
            case 136: return Read((Cmd.HeroAdvance_Request)value, source);
            case 137: return Read((Cmd.HeroChange_Request)value, source);
            case 138: return Read((Cmd.HeroFtCapData)value, source);
            case 139: return Read((Cmd.HeroFtCapList)value, source);
            case 140: return Read((Cmd.HeroHPInfo)value, source);
            case 141: return Read((Cmd.HeroIdx_Request)value, source);
            case 142: return Read((Cmd.HeroIdxList_Request)value, source);
            case 143: return Read((Cmd.HeroList_Response)value, source);
            case 144: return Read((Cmd.HeroLock_Data)value, source);
            case 145: return Read((Cmd.HeroQualAdv_Request)value, source);
            case 146: return Read((Cmd.HeroTalentUp_Request)value, source);
            case 147: return Read((Cmd.HeroTalentUp_Response)value, source);
            case 148: return Read((Cmd.ItemCombine_Request)value, source);
            case 149: return Read((Cmd.ItemData_Response)value, source);
            case 150: return Read((Cmd.ItemIdx_Request)value, source);
            case 151: return Read((Cmd.ItemList_Response)value, source);
            case 152: return Read((Cmd.KillAction)value, source);
            case 153: return Read((Cmd.KillAction_List)value, source);
            case 154: return Read((Cmd.KTeamData_list)value, source);
            case 155: return Read((Cmd.Level_Request)value, source);
            case 156: return Read((Cmd.Level_Response)value, source);
            case 157: return Read((Cmd.LobbyRole_Reponse)value, source);
            case 158: return Read((Cmd.LobbyUid_Reponse)value, source);
            case 159: return Read((Cmd.Log_Response)value, source);
            case 160: return Read((Cmd.LogIdx_Request)value, source);
            case 161: return Read((Cmd.Login_Request)value, source);
            case 162: return Read((Cmd.Login_Response)value, source);
            case 163: return Read((Cmd.LoginAC_Request)value, source);
            case 164: return Read((Cmd.LoginAC_Response)value, source);
            case 165: return Read((Cmd.LoginP_Reponse)value, source);
            case 166: return Read((Cmd.LoginP_Request)value, source);
            case 167: return Read((Cmd.LoginPlatform)value, source);
            case 168: return Read((Cmd.LoginReward_Request)value, source);
            case 169: return Read((Cmd.LoginRewardData)value, source);
            case 170: return Read((Cmd.LoginVisitor_Request)value, source);
            case 171: return Read((Cmd.LogList_Response)value, source);
            case 172: return Read((Cmd.LuckyDraw_Response)value, source);
            case 173: return Read((Cmd.MakeEquip_Request)value, source);
            case 174: return Read((Cmd.MakeGem_Request)value, source);
            case 175: return Read((Cmd.Mine_Request)value, source);
            case 176: return Read((Cmd.Mine_Response)value, source);
            case 177: return Read((Cmd.Move_Request)value, source);
            case 178: return Read((Cmd.Move_Response)value, source);
            case 179: return Read((Cmd.MshopData)value, source);
            case 180: return Read((Cmd.MshopItem)value, source);
            case 181: return Read((Cmd.NewActivityCondition)value, source);
            // The three enums nested in NewActivityCondition use the consecutive keys 182-184.
            // Each needs its own guard because both the default value and the unboxing target are
            // specific to one enum type. For example, a boxed CAL_TYPE passed with key 183 throws
            // InvalidCastException instead of being read as COMPARE_TYPE.
            case 182: return Read(value == null ? default(Cmd.NewActivityCondition.CAL_TYPE) : (Cmd.NewActivityCondition.CAL_TYPE)value, source);
            case 183: return Read(value == null ? default(Cmd.NewActivityCondition.COMPARE_TYPE) : (Cmd.NewActivityCondition.COMPARE_TYPE)value, source);
            case 184: return Read(value == null ? default(Cmd.NewActivityCondition.INIT_TYPE) : (Cmd.NewActivityCondition.INIT_TYPE)value, source);
            case 185: return Read((Cmd.NewActivityConf)value, source);
            case 186: return Read((Cmd.NewActivityReward)value, source);
            case 187: return Read((Cmd.NewActivityState)value, source);
            // STATE is nested in NewActivityState, which is key 187. Like the other enums, a null
            // value here becomes default(STATE), whose underlying number is 0.
            case 188: return Read(value == null ? default(Cmd.NewActivityState.STATE) : (Cmd.NewActivityState.STATE)value, source);
            case 189: return Read((Cmd.NewbieGuideData)value, source);
            case 190: return Read((Cmd.NewbieGuideList)value, source);
            case 191: return Read((Cmd.OnlineReward)value, source);
            case 192: return Read((Cmd.OnlineRewardTime)value, source);
            case 193: return Read((Cmd.OtherTower_List)value, source);
            case 194: return Read((Cmd.OtherTower_Response)value, source);
            case 195: return Read((Cmd.Positon)value, source);
            case 196: return Read((Cmd.Praise_Request)value, source);
            case 197: return Read((Cmd.ProGrd_Availablescore)value, source);
            case 198: return Read((Cmd.ProGrd_Request)value, source);
            case 199: return Read((Cmd.ProGrd_Response)value, source);
            case 200: return Read((Cmd.Ranking_Request)value, source);
            case 201: return Read((Cmd.RankingData)value, source);
            case 202: return Read((Cmd.RankingList)value, source);
            case 203: return Read((Cmd.RealSkill_Data)value, source);
            case 204: return Read((Cmd.RealSkill_List)value, source);
            case 205: return Read((Cmd.RecvActivityReward_Request)value, source);
            case 206: return Read((Cmd.RecvPraiseReward_Request)value, source);
            case 207: return Read((Cmd.Register_Request)value, source);
            case 208: return Read((Cmd.Role_Reponse)value, source);
            case 209: return Read((Cmd.RoleAvatarList)value, source);
            case 210: return Read((Cmd.RoleFriendInfo)value, source);
            case 211: return Read((Cmd.RoleGuild_Response)value, source);
            case 212: return Read((Cmd.RoleInfo_List)value, source);
            case 213: return Read((Cmd.RoleList_Request)value, source);
            case 214: return Read((Cmd.RoleRename_Request)value, source);
            case 215: return Read((Cmd.RoleTimer)value, source);
            case 216: return Read((Cmd.RoleUid_Request)value, source);
            case 217: return Read((Cmd.Sign)value, source);
            case 218: return Read((Cmd.SignList)value, source);
            case 219: return Read((Cmd.SimpleRole)value, source);
            case 220: return Read((Cmd.SimpleRole_List)value, source);
            case 221: return Read((Cmd.SimpleRoleInfo)value, source);
            case 222: return Read((Cmd.Skill_Request)value, source);
            case 223: return Read((Cmd.Skill_Response)value, source);
            // Target is a class nested in Skill_Response, so a plain cast is enough. Null passes
            // through unchanged, just as for top-level classes.
            case 224: return Read((Cmd.Skill_Response.Target)value, source);
            case 225: return Read((Cmd.SkillInfo_Response)value, source);
            case 226: return Read((Cmd.StarReward)value, source);
            case 227: return Read((Cmd.StartBcamp_Request)value, source);
            case 228: return Read((Cmd.StoreItem_Request)value, source);
            case 229: return Read((Cmd.StoreItemList_Request)value, source);
            case 230: return Read((Cmd.Task)value, source);
            case 231: return Read((Cmd.TaskIdx)value, source);
            case 232: return Read((Cmd.TaskIdxList)value, source);
            case 233: return Read((Cmd.TaskList)value, source);
            case 234: return Read((Cmd.TaskState)value, source);
            case 235: return Read((Cmd.Team_Response)value, source);
            case 236: return Read((Cmd.TeamData)value, source);
            // TeamType is the last of the 8 enum keys and uses the same null-to-default guard.
            // Every later case casts to a class.
            case 237: return Read(value == null ? default(Cmd.TeamType) : (Cmd.TeamType)value, source);
            case 238: return Read((Cmd.TemplateIdx_Request)value, source);
            case 239: return Read((Cmd.Tower_Card_Response)value, source);
            case 240: return Read((Cmd.Tower_Expedition_Result)value, source);
            case 241: return Read((Cmd.Tower_Hero_Response)value, source);
            case 242: return Read((Cmd.Tower_Response)value, source);
            case 243: return Read((Cmd.Tower_Result_Response)value, source);
            case 244: return Read((Cmd.TowerIdx_Request)value, source);
            case 245: return Read((Cmd.TowerLevel)value, source);
            case 246: return Read((Cmd.TowerList_Response)value, source);
            case 247: return Read((Cmd.TowerOrder)value, source);
            case 248: return Read((Cmd.TowerOrder_List)value, source);
            case 249: return Read((Cmd.TowerResult_Request)value, source);
            case 250: return Read((Cmd.TowerReward)value, source);
            case 251: return Read((Cmd.UnlockAvatar_Request)value, source);
            case 252: return Read((Cmd.UnlockBcamp_Request)value, source);
            case 253: return Read((Cmd.VIPData)value, source);
            case 254: return Read((Cmd.VIPReward_Request)value, source);
            case 255: return Read((Cmd.WearItem_Request)value, source);
            case 256: return Read((Cmd.WorldBossInfo)value, source);
            // Key 257 is the highest key handled. A key of 258 or above skips all cases and falls
            // to the default branch.
            case 257: return Read((Cmd.WorldBossRole)value, source);
            // Any key outside 0-257, including a negative one, returns null rather than throwing.
            // An unmatched key therefore shows up as a null result from this method and not as an
            // exception.
            default: return null;
        }
    }

    /// <summary>
    /// Performs the same null-guarded unboxing as case 13, but as a static method. It needs only
    /// the object and the reader, with no key and no instance. A null value reads with
    /// default(RedPointType). A change to how RedPointType is read must be made both here and in
    /// case 13, or the two paths will behave differently.
    /// </summary>
    internal static object ReadRedPointType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(ClientProtocol.RedPointType) : (ClientProtocol.RedPointType)value, source);
    }

    /// <summary>
    /// Matches case 48. A null value becomes default(AShopType), a boxed AShopType is unboxed, and
    /// a boxed object of an unrelated type throws InvalidCastException before reading begins.
    /// </summary>
    internal static object ReadAShopType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(Cmd.AShopType) : (Cmd.AShopType)value, source);
    }

    /// <summary>
    /// Matches case 106 for the FriendLogType enum nested in FriendLog. The guard is needed because
    /// unboxing a null object into this value type would throw.
    /// </summary>
    internal static object ReadFriendLogType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(Cmd.FriendLog.FriendLogType) : (Cmd.FriendLog.FriendLogType)value, source);
    }

    /// <summary>
    /// Matches case 182 for NewActivityCondition.CAL_TYPE. The result is whatever the CAL_TYPE
    /// overload returns, boxed as object, so callers must unbox it as CAL_TYPE.
    /// </summary>
    internal static object ReadCalType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(Cmd.NewActivityCondition.CAL_TYPE) : (Cmd.NewActivityCondition.CAL_TYPE)value, source);
    }

    /// <summary>
    /// Matches case 183 for COMPARE_TYPE. Unboxing requires the value's type to match, so passing a
    /// boxed CAL_TYPE or INIT_TYPE here throws InvalidCastException.
    /// </summary>
    internal static object ReadCompareType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(Cmd.NewActivityCondition.COMPARE_TYPE) : (Cmd.NewActivityCondition.COMPARE_TYPE)value, source);
    }

    /// <summary>
    /// Matches case 184 for INIT_TYPE. A null value starts from default(INIT_TYPE), the value whose
    /// number is 0, whether or not the enum names a member with that number.
    /// </summary>
    internal static object ReadInitType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(Cmd.NewActivityCondition.INIT_TYPE) : (Cmd.NewActivityCondition.INIT_TYPE)value, source);
    }

    /// <summary>
    /// Matches case 188. The method name refers to activity state, but the type it reads is
    /// NewActivityState.STATE.
    /// </summary>
    internal static object ReadActivityStateType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(Cmd.NewActivityState.STATE) : (Cmd.NewActivityState.STATE)value, source);
    }

    /// <summary>
    /// Matches case 237 for TeamType. With null, it reads using default(TeamType).
    /// </summary>
    internal static object ReadTeamType(object value, global::ProtoBuf.ProtoReader source)
    {
        return Read(value == null ? default(Cmd.TeamType) : (Cmd.TeamType)value, source);
    }

    /// <summary>
    /// Public parameterless constructor. The protobuf-net TypeModel base constructor runs and this
    /// body adds nothing. The reading logic shown here does not depend on anything set up in this
    /// constructor.
    /// </summary>
    public SerializeInterface()
    {
    }
}
