/*
 * Turns one message object into protocol-buffer output for a protobuf-net TypeModel subclass. An
 * integer key picks one of 258 message types, obj is cast to that type, and the matching Write
 * overload receives it together with the writer. Control runs straight through: the caller
 * supplies key, object and writer, the switch runs exactly one case or none, and the chosen
 * overload does all the writing. Nothing is stored between calls, and the writer is the only
 * object passed on. The case-label numbers fix which key goes with which type, so any code that
 * supplies keys here must use the same numbering.
 */
using ChatProtocol;
using ClientProtocol;
using Cmd;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class SerializeInterface : TypeModel
{
    /// <summary>
    /// Writes obj as protocol-buffer bytes by routing it to the Write overload for its message
    /// kind. The key decides which type obj is cast to. The key range is 0 to 257, and every number
    /// in it has a case. 0 is a real kind (BillboardList), so it cannot be used to mean "no type".
    /// A key outside the range matches no case and returns without touching the writer, so the
    /// caller gets no bytes for obj and no error.
    /// </summary>
    protected override void Serialize(int key, object obj, ProtoWriter writer)
    {
        // The key is copied into a local only to be switched on. Its value is never changed or
        // checked before the switch.
        int action = key;
        // Each case casts obj directly. If obj is not the type paired with the key, the cast
        // throws InvalidCastException before anything is written, so a wrong key never writes a
        // different message's fields. If a paired type is a value type, a null obj also fails
        // while unboxing.
        switch (action)
        {
            // Keys are fixed numbers tied one-to-one to types. Changing the number of an existing
            // case changes which routine a given key reaches. A new kind needs its own unused
            // number rather than reusing an existing one.
            case 0:
                // Keys fall into three runs, 0 to 10, 11 to 15 and 16 to 257, and inside each run
                // the paired type names are in alphabetical order with letter case ignored. For
                // example, ChatLocal_Request at 3 comes after Chat_RoleInfo_List at 2 because the
                // underscore sorts before the letter L. A new type placed at its alphabetical spot
                // would push every later key up by one.
                Write((BillboardList)obj, writer);
                // Every case ends in break because C# forbids falling from one non-empty case into
                // the next. Without it the file would not compile, so one call can never run two
                // Write calls.
                break;
            case 1:
                // The cast's target type, not obj's runtime type, chooses which Write overload
                // runs, because C# resolves overloads at compile time. Any object that casts to
                // Chat_RoleInfo reaches the Chat_RoleInfo overload, whatever its actual class.
                Write((Chat_RoleInfo)obj, writer);
                break;
            case 2:
                // A list type and its item type have neighbouring but different keys. A
                // Chat_RoleInfo_List has to come with key 2, and the same object sent with key 1
                // fails the cast to Chat_RoleInfo.
                Write((Chat_RoleInfo_List)obj, writer);
                break;
            case 3:
                // No try or catch surrounds these calls, so an exception thrown inside a Write
                // overload leaves Serialize at once. Whatever that overload had already put on the
                // writer stays there.
                Write((ChatLocal_Request)obj, writer);
                break;
            case 4:
                Write((ChatRecord_List)obj, writer);
                break;
            case 5:
                // A request type and a response type for the same action each have their own key,
                // as ChatToLocal_Request at 5 and ChatToLocal_Response at 6 show. The key must
                // therefore match whether obj is the request or the response.
                Write((ChatToLocal_Request)obj, writer);
                break;
            case 6:
                Write((ChatToLocal_Response)obj, writer);
                break;
            case 7:
                // C# rejects two case labels with the same value, so the compiler makes sure each
                // key reaches exactly one type. The reverse is not checked: nothing here stops one
                // type from being listed under two keys.
                Write((ChatToRole_Request)obj, writer);
                break;
            case 8:
                Write((ChatToRole_Response)obj, writer);
                break;
            case 9:
                Write((LoadTalk_Request)obj, writer);
                break;
            case 10:
                // Qualified with its namespace because ChatProtocol and Cmd both define a
                // RoleUid_Request. Key 10 takes the chat-protocol one, and key 216 takes the Cmd
                // one.
                Write((ChatProtocol.RoleUid_Request)obj, writer);
                break;
            case 11:
                // The first run ends at 10 and this second run starts at 11, with no spare number
                // between them. A type added to the first run in sort order would need key 11,
                // which HeartBeat_Response already holds, so every later key would have to move.
                Write((HeartBeat_Response)obj, writer);
                break;
            case 12:
                Write((RedPoint)obj, writer);
                break;
            case 13:
                // RedPointType has its own key, separate from RedPoint at key 12, so it can be
                // written on its own.
                Write((RedPointType)obj, writer);
                break;
            case 14:
                Write((UnlockHeroList)obj, writer);
                break;
            case 15:
                // UnlockHeroStuct at 15 closes the second run. The next key starts the alphabet
                // again at A, so a type's number shows which run it belongs to but not its place
                // in one list sorted across all runs.
                Write((UnlockHeroStuct)obj, writer);
                break;
            case 16:
                Write((Achieve_Request)obj, writer);
                break;
            case 17:
                // AchieveData at 17 and AchieveDetailData at 18 are told apart only at their
                // eighth letter, a before e. Names this close make it easy to swap keys, and a
                // swapped key throws on the cast.
                Write((AchieveData)obj, writer);
                break;
            case 18:
                Write((AchieveDetailData)obj, writer);
                break;
            case 19:
                Write((AchieveList)obj, writer);
                break;
            case 20:
                Write((AchieveList_Request)obj, writer);
                break;
            case 21:
                Write((ActivationCode_Request)obj, writer);
                break;
            case 22:
                // Activity_Request at 22 comes before ActivityData at 23 because the underscore
                // sorts before letters in this order. The same rule puts Hero_Response at 135
                // before HeroAdvance_Request at 136.
                Write((Activity_Request)obj, writer);
                break;
            case 23:
                Write((ActivityData)obj, writer);
                break;
            case 24:
                Write((ActivityInfo)obj, writer);
                break;
            case 25:
                Write((ActivityInfo_Response)obj, writer);
                break;
            case 26:
                Write((ActivityList)obj, writer);
                break;
            case 27:
                Write((ActivitySimple)obj, writer);
                break;
            case 28:
                Write((ActivitySimpleList)obj, writer);
                break;
            case 29:
                Write((AllRanking_Request)obj, writer);
                break;
            case 30:
                Write((AllRankingData)obj, writer);
                break;
            case 31:
                Write((AllRankingList)obj, writer);
                break;
            case 32:
                Write((ArenaAward_Response)obj, writer);
                break;
            case 33:
                Write((ArenaEnter_Request)obj, writer);
                break;
            case 34:
                Write((ArenaEnter_Response)obj, writer);
                break;
            case 35:
                // Arena types fill keys 32 to 45, fourteen in all. Every number from 0 to 257 is
                // taken, so the switch has no gap: a new type either gets 258 or higher, or forces
                // later keys to move and so changes the routine each of them reaches.
                Write((ArenaInfo)obj, writer);
                break;
            case 36:
                Write((ArenaPlayerData)obj, writer);
                break;
            case 37:
                Write((ArenaRank_Data)obj, writer);
                break;
            case 38:
                Write((ArenaRank_List)obj, writer);
                break;
            case 39:
                Write((ArenaReport_Data)obj, writer);
                break;
            case 40:
                Write((ArenaReport_List)obj, writer);
                break;
            case 41:
                Write((ArenaResult_Request)obj, writer);
                break;
            case 42:
                Write((ArenaResult_Response)obj, writer);
                break;
            case 43:
                Write((ArenaRole)obj, writer);
                break;
            case 44:
                Write((ArenaRole_List)obj, writer);
                break;
            case 45:
                Write((ArenaRule_Response)obj, writer);
                break;
            case 46:
                // AshopData, AshopItem and AShopType share the letters ashop once case is ignored,
                // so the capital S in AShopType does not move it ahead. The three keep the run 46
                // to 48, and the fourth letter after ashop, d, i or t, sets their order.
                Write((AshopData)obj, writer);
                break;
            case 47:
                Write((AshopItem)obj, writer);
                break;
            case 48:
                // AShopType has its own key, separate from AshopData at key 46 and AshopItem at
                // key 47.
                Write((AShopType)obj, writer);
                break;
            case 49:
                Write((ATeamData_list)obj, writer);
                break;
            case 50:
                // A nested type is numbered right after its outer type, not where its own short
                // name would sort. Balance_Reponse.Server at 51 follows Balance_Reponse at 50
                // instead of sitting among the S names near 217, and Balance_Request continues at
                // 52.
                Write((Balance_Reponse)obj, writer);
                break;
            case 51:
                // Balance_Reponse.Server is a nested type and has its own key, separate from its
                // outer type Balance_Reponse at key 50.
                Write((Balance_Reponse.Server)obj, writer);
                break;
            case 52:
                Write((Balance_Request)obj, writer);
                break;
            case 53:
                Write((Bcamp_Response)obj, writer);
                break;
            case 54:
                Write((BcampHero_Response)obj, writer);
                break;
            case 55:
                Write((BindingVisitor_Request)obj, writer);
                break;
            case 56:
                Write((Blessing)obj, writer);
                break;
            case 57:
                Write((Blessing_Request)obj, writer);
                break;
            case 58:
                Write((BlessingList)obj, writer);
                break;
            case 59:
                Write((BossResult_Request)obj, writer);
                break;
            case 60:
                Write((BossRole)obj, writer);
                break;
            case 61:
                Write((BossRoleList)obj, writer);
                break;
            case 62:
                Write((BusinessCheck_Request)obj, writer);
                break;
            case 63:
                Write((BusinessCheck_Response)obj, writer);
                break;
            case 64:
                Write((BusinessData_Response)obj, writer);
                break;
            case 65:
                // BusinessData_Response at 64 and BusinessDataList at 65 differ by one key. A
                // caller that is off by one sends a response object to the list cast, which throws
                // InvalidCastException and writes nothing.
                Write((BusinessDataList)obj, writer);
                break;
            case 66:
                Write((BusinessOrder_Request)obj, writer);
                break;
            case 67:
                Write((BusinessOrder_Response)obj, writer);
                break;
            case 68:
                Write((BusinessPay_Request)obj, writer);
                break;
            case 69:
                Write((Card_Item_Request)obj, writer);
                break;
            case 70:
                Write((Challenge_list)obj, writer);
                break;
            case 71:
                // The Cmd qualifier pins this cast to the ChallengeData type in Cmd. The sort
                // order ignores the qualifier, so the type sits at 71, between Challenge_list and
                // ChallengeLock_Request, just as the name ChallengeData would.
                Write((Cmd.ChallengeData)obj, writer);
                break;
            case 72:
                Write((ChallengeLock_Request)obj, writer);
                break;
            case 73:
                Write((ChallengeTeam_list)obj, writer);
                break;
            case 74:
                Write((ChangeAvatar_Request)obj, writer);
                break;
            case 75:
                Write((ConsumeItem_Request)obj, writer);
                break;
            case 76:
                Write((Count_Request)obj, writer);
                break;
            case 77:
                Write((CreateGuild_Request)obj, writer);
                break;
            case 78:
                Write((CreateHero_Request)obj, writer);
                break;
            case 79:
                Write((CreateRole_Request)obj, writer);
                break;
            case 80:
                Write((DailyTask)obj, writer);
                break;
            case 81:
                Write((Dead_Request)obj, writer);
                break;
            case 82:
                Write((Dead_Response)obj, writer);
                break;
            case 83:
                Write((Email_Response)obj, writer);
                break;
            case 84:
                Write((EmailIdx_Request)obj, writer);
                break;
            case 85:
                Write((EmailItem_Response)obj, writer);
                break;
            case 86:
                Write((EmailList_Response)obj, writer);
                break;
            case 87:
                Write((Energy_Response)obj, writer);
                break;
            case 88:
                Write((Eqiup_MagicValue)obj, writer);
                break;
            case 89:
                Write((EquipBreak_Request)obj, writer);
                break;
            case 90:
                Write((EquipCreate_Request)obj, writer);
                break;
            case 91:
                Write((EquipEvolve_Request)obj, writer);
                break;
            case 92:
                Write((EquipGem_Request)obj, writer);
                break;
            case 93:
                Write((EquipWash_Request)obj, writer);
                break;
            case 94:
                Write((ExpeditionTowerInfo)obj, writer);
                break;
            case 95:
                Write((FightResult_Request)obj, writer);
                break;
            case 96:
                Write((FindGuild_Request)obj, writer);
                break;
            case 97:
                Write((FirstRechargeData)obj, writer);
                break;
            case 98:
                Write((FriendEnergy_Request)obj, writer);
                break;
            case 99:
                Write((FriendEnergy_Response)obj, writer);
                break;
            case 100:
                // Case labels are literal numbers, so renaming a type leaves its key as it is,
                // even if the new name would sort somewhere else. The alphabetical order would
                // then stop holding, but each key would still reach the same routine.
                Write((FriendEnergyData)obj, writer);
                break;
            case 101:
                Write((FriendGift_Request)obj, writer);
                break;
            case 102:
                Write((FriendGift_Response)obj, writer);
                break;
            case 103:
                Write((FriendGiftData)obj, writer);
                break;
            case 104:
                Write((FriendLog)obj, writer);
                break;
            case 105:
                // A worked example of a wrong key: a FriendLog object sent with key 105 fails the
                // cast to FriendLog_List and throws, while the same object with key 104 reaches
                // the FriendLog overload.
                Write((FriendLog_List)obj, writer);
                break;
            case 106:
                // FriendLog.FriendLogType is nested in FriendLog and has its own key, separate
                // from FriendLog at key 104.
                Write((FriendLog.FriendLogType)obj, writer);
                break;
            case 107:
                Write((FriendPraiseDropInfo)obj, writer);
                break;
            case 108:
                Write((FriendPraiseDropList)obj, writer);
                break;
            case 109:
                Write((FriendPvPEnter_Request)obj, writer);
                break;
            case 110:
                Write((FriendPvPResult_Request)obj, writer);
                break;
            case 111:
                Write((FtCap_Request)obj, writer);
                break;
            case 112:
                Write((GameRole_Reponse)obj, writer);
                break;
            case 113:
                Write((GetTeam_Request)obj, writer);
                break;
            case 114:
                // Guild_Response at 114 starts the block of twenty-one Guild keys that ends with
                // GuildShopData at 134. Guild_ sorts before GuildApply, so the bare Guild_Response
                // leads the block.
                Write((Guild_Response)obj, writer);
                break;
            case 115:
                Write((GuildApply_Request)obj, writer);
                break;
            case 116:
                Write((GuildApplyData)obj, writer);
                break;
            case 117:
                Write((GuildApplyList)obj, writer);
                break;
            case 118:
                Write((GuildApplyList_Request)obj, writer);
                break;
            case 119:
                Write((GuildConvFB_Request)obj, writer);
                break;
            case 120:
                Write((GuildDonate_List)obj, writer);
                break;
            case 121:
                Write((GuildDonate_Request)obj, writer);
                break;
            case 122:
                Write((GuildList)obj, writer);
                break;
            case 123:
                Write((GuildList_Request)obj, writer);
                break;
            case 124:
                Write((GuildLog_Request)obj, writer);
                break;
            case 125:
                Write((GuildLog_Response)obj, writer);
                break;
            case 126:
                Write((GuildLogList)obj, writer);
                break;
            case 127:
                Write((GuildMemberChange_Request)obj, writer);
                break;
            case 128:
                Write((GuildMemberData)obj, writer);
                break;
            case 129:
                Write((GuildMemberList)obj, writer);
                break;
            case 130:
                Write((GuildMemberList_Request)obj, writer);
                break;
            case 131:
                Write((GuildNotice_Request)obj, writer);
                break;
            case 132:
                Write((GuildReview_Request)obj, writer);
                break;
            case 133:
                Write((GuildShop_Response)obj, writer);
                break;
            case 134:
                Write((GuildShopData)obj, writer);
                break;
            case 135:
                Write((Hero_Response)obj, writer);
                break;
            case 136:
                Write((HeroAdvance_Request)obj, writer);
                break;
            case 137:
                Write((HeroChange_Request)obj, writer);
                break;
            case 138:
                Write((HeroFtCapData)obj, writer);
                break;
            case 139:
                Write((HeroFtCapList)obj, writer);
                break;
            case 140:
                Write((HeroHPInfo)obj, writer);
                break;
            case 141:
                // HeroIdx_Request at 141 and HeroIdxList_Request at 142 differ only by List.
                // Mixing up their keys sends an index request to the list cast, which throws
                // before anything is written.
                Write((HeroIdx_Request)obj, writer);
                break;
            case 142:
                Write((HeroIdxList_Request)obj, writer);
                break;
            case 143:
                Write((HeroList_Response)obj, writer);
                break;
            case 144:
                Write((HeroLock_Data)obj, writer);
                break;
            case 145:
                Write((HeroQualAdv_Request)obj, writer);
                break;
            case 146:
                Write((HeroTalentUp_Request)obj, writer);
                break;
            case 147:
                Write((HeroTalentUp_Response)obj, writer);
                break;
            case 148:
                Write((ItemCombine_Request)obj, writer);
                break;
            case 149:
                Write((ItemData_Response)obj, writer);
                break;
            case 150:
                Write((ItemIdx_Request)obj, writer);
                break;
            case 151:
                Write((ItemList_Response)obj, writer);
                break;
            case 152:
                Write((KillAction)obj, writer);
                break;
            case 153:
                Write((KillAction_List)obj, writer);
                break;
            case 154:
                Write((KTeamData_list)obj, writer);
                break;
            case 155:
                Write((Level_Request)obj, writer);
                break;
            case 156:
                Write((Level_Response)obj, writer);
                break;
            case 157:
                Write((LobbyRole_Reponse)obj, writer);
                break;
            case 158:
                Write((LobbyUid_Reponse)obj, writer);
                break;
            case 159:
                // Log and Login names are mixed together here. Log_Response is at 159 and
                // LogIdx_Request at 160, then ten Login types fill 161 to 170, and
                // LogList_Response follows at 171, because LogI sorts before LogL.
                Write((Log_Response)obj, writer);
                break;
            case 160:
                Write((LogIdx_Request)obj, writer);
                break;
            case 161:
                Write((Login_Request)obj, writer);
                break;
            case 162:
                Write((Login_Response)obj, writer);
                break;
            case 163:
                Write((LoginAC_Request)obj, writer);
                break;
            case 164:
                Write((LoginAC_Response)obj, writer);
                break;
            case 165:
                Write((LoginP_Reponse)obj, writer);
                break;
            case 166:
                Write((LoginP_Request)obj, writer);
                break;
            case 167:
                Write((LoginPlatform)obj, writer);
                break;
            case 168:
                Write((LoginReward_Request)obj, writer);
                break;
            case 169:
                Write((LoginRewardData)obj, writer);
                break;
            case 170:
                Write((LoginVisitor_Request)obj, writer);
                break;
            case 171:
                Write((LogList_Response)obj, writer);
                break;
            case 172:
                Write((LuckyDraw_Response)obj, writer);
                break;
            case 173:
                Write((MakeEquip_Request)obj, writer);
                break;
            case 174:
                Write((MakeGem_Request)obj, writer);
                break;
            case 175:
                Write((Mine_Request)obj, writer);
                break;
            case 176:
                Write((Mine_Response)obj, writer);
                break;
            case 177:
                Write((Move_Request)obj, writer);
                break;
            case 178:
                Write((Move_Response)obj, writer);
                break;
            case 179:
                Write((MshopData)obj, writer);
                break;
            case 180:
                Write((MshopItem)obj, writer);
                break;
            case 181:
                // Every NewActivity type carries the Cmd qualifier except NewActivityReward at
                // 186, whose cast binds through the using directives. If another imported
                // namespace had a type of that name too, that unqualified cast would be an
                // ambiguous reference and would not compile.
                Write((Cmd.NewActivityCondition)obj, writer);
                break;
            case 182:
                // The nested types of NewActivityCondition take keys 182 to 184, each apart from
                // the outer type at key 181. CAL_TYPE, COMPARE_TYPE and INIT_TYPE cannot be told
                // apart by the object alone, so the key alone decides which of them obj is cast
                // to.
                Write((Cmd.NewActivityCondition.CAL_TYPE)obj, writer);
                break;
            case 183:
                Write((Cmd.NewActivityCondition.COMPARE_TYPE)obj, writer);
                break;
            case 184:
                Write((Cmd.NewActivityCondition.INIT_TYPE)obj, writer);
                break;
            case 185:
                // NewActivityConf at 185 comes after the three nested condition types at 182 to
                // 184, because nested types stay right after their outer type. By name alone it
                // would follow NewActivityCondition directly.
                Write((Cmd.NewActivityConf)obj, writer);
                break;
            case 186:
                Write((NewActivityReward)obj, writer);
                break;
            case 187:
                Write((Cmd.NewActivityState)obj, writer);
                break;
            case 188:
                // NewActivityState.STATE is nested in NewActivityState and has its own key,
                // separate from its outer type at key 187.
                Write((Cmd.NewActivityState.STATE)obj, writer);
                break;
            case 189:
                Write((NewbieGuideData)obj, writer);
                break;
            case 190:
                Write((NewbieGuideList)obj, writer);
                break;
            case 191:
                Write((OnlineReward)obj, writer);
                break;
            case 192:
                Write((OnlineRewardTime)obj, writer);
                break;
            case 193:
                Write((OtherTower_List)obj, writer);
                break;
            case 194:
                Write((OtherTower_Response)obj, writer);
                break;
            case 195:
                Write((Positon)obj, writer);
                break;
            case 196:
                Write((Praise_Request)obj, writer);
                break;
            case 197:
                // Positon at 195, Praise_Request at 196 and the ProGrd keys from 197 to 199 follow
                // the letters pos, pra and pro. The ProGrd request and response types each keep
                // their own key, like every other pair.
                Write((ProGrd_Availablescore)obj, writer);
                break;
            case 198:
                Write((ProGrd_Request)obj, writer);
                break;
            case 199:
                Write((ProGrd_Response)obj, writer);
                break;
            case 200:
                Write((Ranking_Request)obj, writer);
                break;
            case 201:
                Write((RankingData)obj, writer);
                break;
            case 202:
                Write((RankingList)obj, writer);
                break;
            case 203:
                Write((RealSkill_Data)obj, writer);
                break;
            case 204:
                Write((RealSkill_List)obj, writer);
                break;
            case 205:
                Write((RecvActivityReward_Request)obj, writer);
                break;
            case 206:
                Write((RecvPraiseReward_Request)obj, writer);
                break;
            case 207:
                Write((Register_Request)obj, writer);
                break;
            case 208:
                Write((Role_Reponse)obj, writer);
                break;
            case 209:
                Write((RoleAvatarList)obj, writer);
                break;
            case 210:
                Write((RoleFriendInfo)obj, writer);
                break;
            case 211:
                Write((RoleGuild_Response)obj, writer);
                break;
            case 212:
                Write((RoleInfo_List)obj, writer);
                break;
            case 213:
                Write((RoleList_Request)obj, writer);
                break;
            case 214:
                Write((RoleRename_Request)obj, writer);
                break;
            case 215:
                Write((RoleTimer)obj, writer);
                break;
            case 216:
                // Same short name as key 10, but this case takes the type from the Cmd namespace.
                // Keeping the two keys apart keeps chat and game requests on their own routines.
                Write((Cmd.RoleUid_Request)obj, writer);
                break;
            case 217:
                Write((Sign)obj, writer);
                break;
            case 218:
                Write((SignList)obj, writer);
                break;
            case 219:
                Write((SimpleRole)obj, writer);
                break;
            case 220:
                Write((SimpleRole_List)obj, writer);
                break;
            case 221:
                // SimpleRole_List at 220 comes before SimpleRoleInfo at 221 because the underscore
                // sorts before i. The bare SimpleRole at 219 leads all three.
                Write((SimpleRoleInfo)obj, writer);
                break;
            case 222:
                Write((Skill_Request)obj, writer);
                break;
            case 223:
                Write((Skill_Response)obj, writer);
                break;
            case 224:
                // Skill_Response.Target is nested in Skill_Response and has its own key, separate
                // from Skill_Response at key 223.
                Write((Skill_Response.Target)obj, writer);
                break;
            case 225:
                Write((SkillInfo_Response)obj, writer);
                break;
            case 226:
                Write((StarReward)obj, writer);
                break;
            case 227:
                Write((StartBcamp_Request)obj, writer);
                break;
            case 228:
                Write((StoreItem_Request)obj, writer);
                break;
            case 229:
                Write((StoreItemList_Request)obj, writer);
                break;
            case 230:
                // Spelled out as Cmd.Task so the cast binds to the Cmd type and not to any other
                // type named Task that is in scope.
                Write((Cmd.Task)obj, writer);
                break;
            case 231:
                // Only the Task cast at 230 names Cmd. TaskIdx, TaskIdxList, TaskList and
                // TaskState at 231 to 234 bind through the using directives, so only the first of
                // these casts is pinned to one namespace.
                Write((TaskIdx)obj, writer);
                break;
            case 232:
                Write((TaskIdxList)obj, writer);
                break;
            case 233:
                Write((TaskList)obj, writer);
                break;
            case 234:
                Write((TaskState)obj, writer);
                break;
            case 235:
                Write((Team_Response)obj, writer);
                break;
            case 236:
                Write((TeamData)obj, writer);
                break;
            case 237:
                Write((TeamType)obj, writer);
                break;
            case 238:
                Write((TemplateIdx_Request)obj, writer);
                break;
            case 239:
                // Tower keys run from 239 to 250. The five names written Tower_ come first, up to
                // Tower_Result_Response at 243, and TowerIdx_Request follows at 244, since the
                // underscore sorts before letters in this order.
                Write((Tower_Card_Response)obj, writer);
                break;
            case 240:
                Write((Tower_Expedition_Result)obj, writer);
                break;
            case 241:
                Write((Tower_Hero_Response)obj, writer);
                break;
            case 242:
                Write((Tower_Response)obj, writer);
                break;
            case 243:
                Write((Tower_Result_Response)obj, writer);
                break;
            case 244:
                Write((TowerIdx_Request)obj, writer);
                break;
            case 245:
                Write((TowerLevel)obj, writer);
                break;
            case 246:
                Write((TowerList_Response)obj, writer);
                break;
            case 247:
                Write((TowerOrder)obj, writer);
                break;
            case 248:
                Write((TowerOrder_List)obj, writer);
                break;
            case 249:
                Write((TowerResult_Request)obj, writer);
                break;
            case 250:
                Write((TowerReward)obj, writer);
                break;
            case 251:
                // UnlockAvatar_Request at 251 is in the third run, while UnlockHeroList and
                // UnlockHeroStuct are at 14 and 15 in the second. Types with a shared prefix can
                // be far apart, so check a type's number in the switch rather than guessing it
                // from the name.
                Write((UnlockAvatar_Request)obj, writer);
                break;
            case 252:
                Write((UnlockBcamp_Request)obj, writer);
                break;
            case 253:
                Write((VIPData)obj, writer);
                break;
            case 254:
                Write((VIPReward_Request)obj, writer);
                break;
            case 255:
                Write((WearItem_Request)obj, writer);
                break;
            case 256:
                Write((WorldBossInfo)obj, writer);
                break;
            case 257:
                // 257 is the highest key. Any larger value falls through the switch and writes
                // nothing.
                Write((WorldBossRole)obj, writer);
                // Negative keys also match no case. Key -1 or key 258 leaves the writer as it was,
                // and the method returns normally with no exception.
                break;
        }
    }
}
