-- Combat.
-- ActorExp is read by 110000000 + level (CP_TOWER_RESULT_Handler, ActorExpBarScript, UnityUtility).
INSERT INTO "ActorExp" VALUES (110000001, 1, 100);
INSERT INTO "ActorExp" VALUES (110000002, 2, 200);
INSERT INTO "ActorExp" VALUES (110000003, 3, 400);
INSERT INTO "ActorExp" VALUES (110000004, 4, 500);
INSERT INTO "ActorExp" VALUES (110000005, 5, 600);
INSERT INTO "ActorExp" VALUES (110000006, 6, 700);
INSERT INTO "ActorExp" VALUES (110000007, 7, 800);
INSERT INTO "ActorExp" VALUES (110000008, 8, 900);
-- The monster: an attack type, and its Actor row (read for every actor: ActorTable).
INSERT INTO "Actor" VALUES (100200001, 0, '', '', '', '', '', '', 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0);
-- The actors' AI (ActorCommon's AI key 1): no counters, skill rules or dialogue; a hero takes on an enemy within 300
-- (DefenseRange2), or within 1000 in the auto fight (DefenseRange: RoleRefreshHatred seeks only where it is set).
INSERT INTO "MonsterAi" VALUES (1, 100200001, 0, 0, 0, 0, 0, 0, '', 0, 0, '', 0, 0, 0, 0, 0, '', '', 0, 1000, 300);
-- The actors' default attack (ActorCommon.DefaultAttackID 1 and 2): a normal attack (SkillType 1) whose sub-skill is
-- NormalAttack 1, its range found by the Lua function of row 1 (Skill.Slash: its target), its effect by row 2
-- (Skill.Damage: the caster's attack against the target's defence).
INSERT INTO "SkillMain" VALUES (1, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 1, '2', '0', '0');
INSERT INTO "SkillMain" VALUES (2, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 1, '2', '0', '0');
-- The Lua functions of the skills (Resources/Lua/<LuaFile>, LuaFunc, integer LuaParam): damage as a percent of the
-- caster's attack, a heal as a percent of it, the actors within a radius of the target; row 100 is the range that
-- SkillMain 101 names.
INSERT INTO "Lua" VALUES (2, 'Damage', 'Skill', 'Damage', '100');
INSERT INTO "Lua" VALUES (3, 'Heal', 'Skill', 'Heal', '50');
INSERT INTO "Lua" VALUES (4, 'Circle', 'Range/Circle', 'GetActorInRange', '150');
INSERT INTO "Lua" VALUES (5, 'Strike', 'Skill', 'Damage', '50');
INSERT INTO "Lua" VALUES (100, 'Slash', 'Skill', 'Slash', '');
-- How an actor's running command meets a new one (ActorUtility.GetResult): a skill's result ends its preparation; a stop
-- of all actions (AIMG.EnableAI(false), a stun) ends a chase or an attack and the attacks queued after it.
INSERT INTO "ActionEventFormula" VALUES (1, 'Actor_Action_Prepare_Skill', 'Actor_Action_Play_Skill', 'Clean_Current');
INSERT INTO "ActionEventFormula" VALUES (2, 'Actor_Action_Trace_Target', 'Actor_Action_Stop_All_Action', 'Stop_Current_Clean_All');
INSERT INTO "ActionEventFormula" VALUES (3, 'Actor_Action_Attack_Target', 'Actor_Action_Stop_All_Action', 'Stop_Current_Clean_All');
INSERT INTO "ActionEventFormula" VALUES (4, 'Actor_Action_Chase_Target', 'Actor_Action_Stop_All_Action', 'Stop_Current_Clean_All');
-- The first story level's opening line (its Begin trigger names it), on the talk panel with the Knight speaking.
INSERT INTO "EventBase" VALUES (130000101, 0, '', 'Knight', 0, 0, 25, 1, -1, 0, 1000, 'Level_Dialog_1', '', '');
INSERT INTO "Localication" VALUES ('Level_Dialog_1', 'Goblins on the road. Drive them off!', 'Goblins on the road. Drive them off!', 'Goblins on the road. Drive them off!', 'Goblins on the road. Drive them off!', 'Goblins on the road. Drive them off!');
-- The combat pause panel's buttons (the retry's cost shows beside it).
INSERT INTO "Localication" VALUES ('prefabs_39_01', 'Quit', 'Quit', 'Quit', 'Quit', 'Quit');
INSERT INTO "Localication" VALUES ('prefabs_39_02', 'Resume', 'Resume', 'Resume', 'Resume', 'Resume');
INSERT INTO "Localication" VALUES ('prefabs_39_03', 'Retry', 'Retry', 'Retry', 'Retry', 'Retry');
