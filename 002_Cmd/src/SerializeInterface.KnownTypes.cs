/*
 * Builds a static table that gives each protocol message type known to this serializer a fixed
 * integer index, for this partial TypeModel subclass to look types up by. The static constructor
 * fills the table once with 258 entries whose indices run consecutively from 0 to 257. Each type's
 * number is written as its own literal, so it is set by hand here and is not derived from the
 * type's position or name. Nested types, and types that share a simple name across the imported
 * namespaces, each get a separate entry keyed by their runtime type.
 */
using System;
using System.Collections.Generic;
using ChatProtocol;
using Cmd;
using ClientProtocol;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel
{
    // Lookup table for the known object indices
    private static readonly Dictionary<Type, int> knownTypes;

    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class or its
    /// first instance. If any Add throws, the exception surfaces as a TypeInitializationException
    /// and the class stays unusable for the rest of the process. So a mistake anywhere in this
    /// table breaks every later use of the serializer, not only the entry that is wrong.
    /// </summary>
    static SerializeInterface()
    {
        // The capacity of 258 equals the number of entries added below, so the table fills without
        // resizing. Adding a type beyond that count still works because the dictionary grows on
        // its own; this number only needs raising to keep the presizing exact.
        knownTypes = new Dictionary<Type, int>(258);
        // Indices start at 0 here. Add throws an ArgumentException for a Type that is already a
        // key, so each type may appear only once. The int values are not checked at all, so two
        // entries given the same number would both be accepted and would then share an index.
        knownTypes.Add(typeof(BillboardList), 0);
        knownTypes.Add(typeof(Chat_RoleInfo), 1);
        knownTypes.Add(typeof(Chat_RoleInfo_List), 2);
        knownTypes.Add(typeof(ChatLocal_Request), 3);
        knownTypes.Add(typeof(ChatRecord_List), 4);
        knownTypes.Add(typeof(ChatToLocal_Request), 5);
        knownTypes.Add(typeof(ChatToLocal_Response), 6);
        knownTypes.Add(typeof(ChatToRole_Request), 7);
        knownTypes.Add(typeof(ChatToRole_Response), 8);
        knownTypes.Add(typeof(LoadTalk_Request), 9);
        // Qualified with its namespace because ChatProtocol and Cmd both define RoleUid_Request
        // and both namespaces are imported, so the bare name would be ambiguous and fail to
        // compile. The two classes are distinct Type keys, so this one maps to 10 and the Cmd one
        // maps to 216.
        knownTypes.Add(typeof(ChatProtocol.RoleUid_Request), 10);
        knownTypes.Add(typeof(HeartBeat_Response), 11);
        knownTypes.Add(typeof(RedPoint), 12);
        knownTypes.Add(typeof(RedPointType), 13);
        knownTypes.Add(typeof(UnlockHeroList), 14);
        knownTypes.Add(typeof(UnlockHeroStuct), 15);
        // From here the names start again at A and run roughly alphabetically, ignoring case. For
        // example, AShopType sits between AshopItem and ATeamData_list. The list is therefore made
        // of sorted runs rather than one sorted sequence, and each index comes from the literal
        // written on its line, not from name order.
        knownTypes.Add(typeof(Achieve_Request), 16);
        knownTypes.Add(typeof(AchieveData), 17);
        knownTypes.Add(typeof(AchieveDetailData), 18);
        knownTypes.Add(typeof(AchieveList), 19);
        knownTypes.Add(typeof(AchieveList_Request), 20);
        knownTypes.Add(typeof(ActivationCode_Request), 21);
        knownTypes.Add(typeof(Activity_Request), 22);
        knownTypes.Add(typeof(ActivityData), 23);
        knownTypes.Add(typeof(ActivityInfo), 24);
        knownTypes.Add(typeof(ActivityInfo_Response), 25);
        knownTypes.Add(typeof(ActivityList), 26);
        knownTypes.Add(typeof(ActivitySimple), 27);
        knownTypes.Add(typeof(ActivitySimpleList), 28);
        knownTypes.Add(typeof(AllRanking_Request), 29);
        knownTypes.Add(typeof(AllRankingData), 30);
        knownTypes.Add(typeof(AllRankingList), 31);
        knownTypes.Add(typeof(ArenaAward_Response), 32);
        knownTypes.Add(typeof(ArenaEnter_Request), 33);
        knownTypes.Add(typeof(ArenaEnter_Response), 34);
        knownTypes.Add(typeof(ArenaInfo), 35);
        knownTypes.Add(typeof(ArenaPlayerData), 36);
        knownTypes.Add(typeof(ArenaRank_Data), 37);
        knownTypes.Add(typeof(ArenaRank_List), 38);
        knownTypes.Add(typeof(ArenaReport_Data), 39);
        knownTypes.Add(typeof(ArenaReport_List), 40);
        knownTypes.Add(typeof(ArenaResult_Request), 41);
        knownTypes.Add(typeof(ArenaResult_Response), 42);
        knownTypes.Add(typeof(ArenaRole), 43);
        knownTypes.Add(typeof(ArenaRole_List), 44);
        knownTypes.Add(typeof(ArenaRule_Response), 45);
        knownTypes.Add(typeof(AshopData), 46);
        knownTypes.Add(typeof(AshopItem), 47);
        knownTypes.Add(typeof(AShopType), 48);
        knownTypes.Add(typeof(ATeamData_list), 49);
        knownTypes.Add(typeof(Balance_Reponse), 50);
        // A nested type is its own key, separate from its containing type. Balance_Reponse maps to
        // 50 and Balance_Reponse.Server maps to 51.
        knownTypes.Add(typeof(Balance_Reponse.Server), 51);
        knownTypes.Add(typeof(Balance_Request), 52);
        knownTypes.Add(typeof(Bcamp_Response), 53);
        knownTypes.Add(typeof(BcampHero_Response), 54);
        knownTypes.Add(typeof(BindingVisitor_Request), 55);
        knownTypes.Add(typeof(Blessing), 56);
        knownTypes.Add(typeof(Blessing_Request), 57);
        knownTypes.Add(typeof(BlessingList), 58);
        knownTypes.Add(typeof(BossResult_Request), 59);
        knownTypes.Add(typeof(BossRole), 60);
        knownTypes.Add(typeof(BossRoleList), 61);
        knownTypes.Add(typeof(BusinessCheck_Request), 62);
        knownTypes.Add(typeof(BusinessCheck_Response), 63);
        knownTypes.Add(typeof(BusinessData_Response), 64);
        knownTypes.Add(typeof(BusinessDataList), 65);
        knownTypes.Add(typeof(BusinessOrder_Request), 66);
        knownTypes.Add(typeof(BusinessOrder_Response), 67);
        knownTypes.Add(typeof(BusinessPay_Request), 68);
        knownTypes.Add(typeof(Card_Item_Request), 69);
        knownTypes.Add(typeof(Challenge_list), 70);
        knownTypes.Add(typeof(Cmd.ChallengeData), 71);
        knownTypes.Add(typeof(ChallengeLock_Request), 72);
        knownTypes.Add(typeof(ChallengeTeam_list), 73);
        knownTypes.Add(typeof(ChangeAvatar_Request), 74);
        knownTypes.Add(typeof(ConsumeItem_Request), 75);
        knownTypes.Add(typeof(Count_Request), 76);
        knownTypes.Add(typeof(CreateGuild_Request), 77);
        knownTypes.Add(typeof(CreateHero_Request), 78);
        knownTypes.Add(typeof(CreateRole_Request), 79);
        knownTypes.Add(typeof(DailyTask), 80);
        knownTypes.Add(typeof(Dead_Request), 81);
        knownTypes.Add(typeof(Dead_Response), 82);
        knownTypes.Add(typeof(Email_Response), 83);
        knownTypes.Add(typeof(EmailIdx_Request), 84);
        knownTypes.Add(typeof(EmailItem_Response), 85);
        knownTypes.Add(typeof(EmailList_Response), 86);
        knownTypes.Add(typeof(Energy_Response), 87);
        knownTypes.Add(typeof(Eqiup_MagicValue), 88);
        knownTypes.Add(typeof(EquipBreak_Request), 89);
        knownTypes.Add(typeof(EquipCreate_Request), 90);
        knownTypes.Add(typeof(EquipEvolve_Request), 91);
        knownTypes.Add(typeof(EquipGem_Request), 92);
        knownTypes.Add(typeof(EquipWash_Request), 93);
        knownTypes.Add(typeof(ExpeditionTowerInfo), 94);
        knownTypes.Add(typeof(FightResult_Request), 95);
        knownTypes.Add(typeof(FindGuild_Request), 96);
        knownTypes.Add(typeof(FirstRechargeData), 97);
        knownTypes.Add(typeof(FriendEnergy_Request), 98);
        knownTypes.Add(typeof(FriendEnergy_Response), 99);
        knownTypes.Add(typeof(FriendEnergyData), 100);
        knownTypes.Add(typeof(FriendGift_Request), 101);
        knownTypes.Add(typeof(FriendGift_Response), 102);
        knownTypes.Add(typeof(FriendGiftData), 103);
        knownTypes.Add(typeof(FriendLog), 104);
        knownTypes.Add(typeof(FriendLog_List), 105);
        // FriendLog.FriendLogType is keyed separately from FriendLog at 104 and is listed after
        // FriendLog_List at 105. A nested type therefore does not always take the index right
        // after its outer type.
        knownTypes.Add(typeof(FriendLog.FriendLogType), 106);
        knownTypes.Add(typeof(FriendPraiseDropInfo), 107);
        knownTypes.Add(typeof(FriendPraiseDropList), 108);
        knownTypes.Add(typeof(FriendPvPEnter_Request), 109);
        knownTypes.Add(typeof(FriendPvPResult_Request), 110);
        knownTypes.Add(typeof(FtCap_Request), 111);
        knownTypes.Add(typeof(GameRole_Reponse), 112);
        knownTypes.Add(typeof(GetTeam_Request), 113);
        knownTypes.Add(typeof(Guild_Response), 114);
        knownTypes.Add(typeof(GuildApply_Request), 115);
        knownTypes.Add(typeof(GuildApplyData), 116);
        knownTypes.Add(typeof(GuildApplyList), 117);
        knownTypes.Add(typeof(GuildApplyList_Request), 118);
        knownTypes.Add(typeof(GuildConvFB_Request), 119);
        knownTypes.Add(typeof(GuildDonate_List), 120);
        knownTypes.Add(typeof(GuildDonate_Request), 121);
        knownTypes.Add(typeof(GuildList), 122);
        knownTypes.Add(typeof(GuildList_Request), 123);
        knownTypes.Add(typeof(GuildLog_Request), 124);
        knownTypes.Add(typeof(GuildLog_Response), 125);
        knownTypes.Add(typeof(GuildLogList), 126);
        knownTypes.Add(typeof(GuildMemberChange_Request), 127);
        knownTypes.Add(typeof(GuildMemberData), 128);
        knownTypes.Add(typeof(GuildMemberList), 129);
        knownTypes.Add(typeof(GuildMemberList_Request), 130);
        knownTypes.Add(typeof(GuildNotice_Request), 131);
        knownTypes.Add(typeof(GuildReview_Request), 132);
        knownTypes.Add(typeof(GuildShop_Response), 133);
        knownTypes.Add(typeof(GuildShopData), 134);
        knownTypes.Add(typeof(Hero_Response), 135);
        knownTypes.Add(typeof(HeroAdvance_Request), 136);
        knownTypes.Add(typeof(HeroChange_Request), 137);
        knownTypes.Add(typeof(HeroFtCapData), 138);
        knownTypes.Add(typeof(HeroFtCapList), 139);
        knownTypes.Add(typeof(HeroHPInfo), 140);
        knownTypes.Add(typeof(HeroIdx_Request), 141);
        knownTypes.Add(typeof(HeroIdxList_Request), 142);
        knownTypes.Add(typeof(HeroList_Response), 143);
        knownTypes.Add(typeof(HeroLock_Data), 144);
        knownTypes.Add(typeof(HeroQualAdv_Request), 145);
        knownTypes.Add(typeof(HeroTalentUp_Request), 146);
        knownTypes.Add(typeof(HeroTalentUp_Response), 147);
        knownTypes.Add(typeof(ItemCombine_Request), 148);
        knownTypes.Add(typeof(ItemData_Response), 149);
        knownTypes.Add(typeof(ItemIdx_Request), 150);
        knownTypes.Add(typeof(ItemList_Response), 151);
        knownTypes.Add(typeof(KillAction), 152);
        knownTypes.Add(typeof(KillAction_List), 153);
        knownTypes.Add(typeof(KTeamData_list), 154);
        knownTypes.Add(typeof(Level_Request), 155);
        knownTypes.Add(typeof(Level_Response), 156);
        knownTypes.Add(typeof(LobbyRole_Reponse), 157);
        knownTypes.Add(typeof(LobbyUid_Reponse), 158);
        knownTypes.Add(typeof(Log_Response), 159);
        knownTypes.Add(typeof(LogIdx_Request), 160);
        knownTypes.Add(typeof(Login_Request), 161);
        knownTypes.Add(typeof(Login_Response), 162);
        knownTypes.Add(typeof(LoginAC_Request), 163);
        knownTypes.Add(typeof(LoginAC_Response), 164);
        knownTypes.Add(typeof(LoginP_Reponse), 165);
        knownTypes.Add(typeof(LoginP_Request), 166);
        knownTypes.Add(typeof(LoginPlatform), 167);
        knownTypes.Add(typeof(LoginReward_Request), 168);
        knownTypes.Add(typeof(LoginRewardData), 169);
        knownTypes.Add(typeof(LoginVisitor_Request), 170);
        knownTypes.Add(typeof(LogList_Response), 171);
        knownTypes.Add(typeof(LuckyDraw_Response), 172);
        knownTypes.Add(typeof(MakeEquip_Request), 173);
        knownTypes.Add(typeof(MakeGem_Request), 174);
        knownTypes.Add(typeof(Mine_Request), 175);
        knownTypes.Add(typeof(Mine_Response), 176);
        knownTypes.Add(typeof(Move_Request), 177);
        knownTypes.Add(typeof(Move_Response), 178);
        knownTypes.Add(typeof(MshopData), 179);
        knownTypes.Add(typeof(MshopItem), 180);
        knownTypes.Add(typeof(Cmd.NewActivityCondition), 181);
        // The three nested types of Cmd.NewActivityCondition take indices 182 to 184, directly
        // after their outer type at 181. Each is a separate key, so looking up the outer type
        // never returns a nested type's index or the reverse.
        knownTypes.Add(typeof(Cmd.NewActivityCondition.CAL_TYPE), 182);
        knownTypes.Add(typeof(Cmd.NewActivityCondition.COMPARE_TYPE), 183);
        knownTypes.Add(typeof(Cmd.NewActivityCondition.INIT_TYPE), 184);
        knownTypes.Add(typeof(Cmd.NewActivityConf), 185);
        knownTypes.Add(typeof(NewActivityReward), 186);
        knownTypes.Add(typeof(Cmd.NewActivityState), 187);
        knownTypes.Add(typeof(Cmd.NewActivityState.STATE), 188);
        knownTypes.Add(typeof(NewbieGuideData), 189);
        knownTypes.Add(typeof(NewbieGuideList), 190);
        knownTypes.Add(typeof(OnlineReward), 191);
        knownTypes.Add(typeof(OnlineRewardTime), 192);
        knownTypes.Add(typeof(OtherTower_List), 193);
        knownTypes.Add(typeof(OtherTower_Response), 194);
        knownTypes.Add(typeof(Positon), 195);
        knownTypes.Add(typeof(Praise_Request), 196);
        knownTypes.Add(typeof(ProGrd_Availablescore), 197);
        knownTypes.Add(typeof(ProGrd_Request), 198);
        knownTypes.Add(typeof(ProGrd_Response), 199);
        knownTypes.Add(typeof(Ranking_Request), 200);
        knownTypes.Add(typeof(RankingData), 201);
        knownTypes.Add(typeof(RankingList), 202);
        knownTypes.Add(typeof(RealSkill_Data), 203);
        knownTypes.Add(typeof(RealSkill_List), 204);
        knownTypes.Add(typeof(RecvActivityReward_Request), 205);
        knownTypes.Add(typeof(RecvPraiseReward_Request), 206);
        knownTypes.Add(typeof(Register_Request), 207);
        knownTypes.Add(typeof(Role_Reponse), 208);
        knownTypes.Add(typeof(RoleAvatarList), 209);
        knownTypes.Add(typeof(RoleFriendInfo), 210);
        knownTypes.Add(typeof(RoleGuild_Response), 211);
        knownTypes.Add(typeof(RoleInfo_List), 212);
        knownTypes.Add(typeof(RoleList_Request), 213);
        knownTypes.Add(typeof(RoleRename_Request), 214);
        knownTypes.Add(typeof(RoleTimer), 215);
        // This is the Cmd counterpart of the entry at index 10. Looking up
        // typeof(Cmd.RoleUid_Request) returns 216 while typeof(ChatProtocol.RoleUid_Request)
        // returns 10, because Type keys compare by runtime type, not by simple name.
        knownTypes.Add(typeof(Cmd.RoleUid_Request), 216);
        knownTypes.Add(typeof(Sign), 217);
        knownTypes.Add(typeof(SignList), 218);
        knownTypes.Add(typeof(SimpleRole), 219);
        knownTypes.Add(typeof(SimpleRole_List), 220);
        knownTypes.Add(typeof(SimpleRoleInfo), 221);
        knownTypes.Add(typeof(Skill_Request), 222);
        knownTypes.Add(typeof(Skill_Response), 223);
        // The nested Target type of Skill_Response takes 224, directly after its outer type at
        // 223.
        knownTypes.Add(typeof(Skill_Response.Target), 224);
        knownTypes.Add(typeof(SkillInfo_Response), 225);
        knownTypes.Add(typeof(StarReward), 226);
        knownTypes.Add(typeof(StartBcamp_Request), 227);
        knownTypes.Add(typeof(StoreItem_Request), 228);
        knownTypes.Add(typeof(StoreItemList_Request), 229);
        // System.Threading.Tasks is not imported, so Task here is not the .NET task type. It
        // resolves to a type named Task from the code's own namespaces.
        knownTypes.Add(typeof(Task), 230);
        knownTypes.Add(typeof(TaskIdx), 231);
        knownTypes.Add(typeof(TaskIdxList), 232);
        knownTypes.Add(typeof(TaskList), 233);
        knownTypes.Add(typeof(TaskState), 234);
        knownTypes.Add(typeof(Team_Response), 235);
        knownTypes.Add(typeof(TeamData), 236);
        knownTypes.Add(typeof(TeamType), 237);
        knownTypes.Add(typeof(TemplateIdx_Request), 238);
        knownTypes.Add(typeof(Tower_Card_Response), 239);
        knownTypes.Add(typeof(Tower_Expedition_Result), 240);
        knownTypes.Add(typeof(Tower_Hero_Response), 241);
        knownTypes.Add(typeof(Tower_Response), 242);
        knownTypes.Add(typeof(Tower_Result_Response), 243);
        knownTypes.Add(typeof(TowerIdx_Request), 244);
        knownTypes.Add(typeof(TowerLevel), 245);
        knownTypes.Add(typeof(TowerList_Response), 246);
        knownTypes.Add(typeof(TowerOrder), 247);
        knownTypes.Add(typeof(TowerOrder_List), 248);
        knownTypes.Add(typeof(TowerResult_Request), 249);
        knownTypes.Add(typeof(TowerReward), 250);
        knownTypes.Add(typeof(UnlockAvatar_Request), 251);
        knownTypes.Add(typeof(UnlockBcamp_Request), 252);
        knownTypes.Add(typeof(VIPData), 253);
        knownTypes.Add(typeof(VIPReward_Request), 254);
        knownTypes.Add(typeof(WearItem_Request), 255);
        knownTypes.Add(typeof(WorldBossInfo), 256);
        // This is the last entry, and its index of 257 is one less than the capacity given above.
        // A new type appended after it would take 258, and the capacity would then become 259.
        // Appending keeps every existing index unchanged. Inserting a type into name order means
        // rewriting every later literal, which shifts the value stored for each of those types.
        knownTypes.Add(typeof(WorldBossRole), 257);
    }
}
