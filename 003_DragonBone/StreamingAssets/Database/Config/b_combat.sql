-- Area (b), combat.
-- ActorExp is read by 110000000 + level (CP_TOWER_RESULT_Handler, ActorExpBarScript, UnityUtility).
INSERT INTO "ActorExp" VALUES (110000001, 1, 100);
INSERT INTO "ActorExp" VALUES (110000002, 2, 200);
INSERT INTO "ActorExp" VALUES (110000003, 3, 400);
-- The monster: an attack type, and its Actor row (read for every actor: ActorTable).
INSERT INTO "Actor" VALUES (100200001, 0, '', '', '', '', '', '', 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0);
-- The monster's AI (ActorCommon's AI key 1): no counters, skill rules or dialogue.
INSERT INTO "MonsterAi" VALUES (1, 100200001, 0, 0, 0, 0, 0, 0, '', 0, 0, '', 0, 0, 0, 0, 0, '', '', 0, 0, 0);
-- The actors' default attack (ActorCommon.DefaultAttackID 1 and 2): a normal attack (SkillType 1) whose sub-skill is
-- NormalAttack 1, its range found by the Lua function of row 1, its effect by row 1.
INSERT INTO "SkillMain" VALUES (1, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 1, '1', '0', '0');
INSERT INTO "SkillMain" VALUES (2, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 1, '1', '0', '0');
