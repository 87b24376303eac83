-- Area (b), combat: the hero is no boss (ActorCommon.Type 1 marks a boss: BossBloodBarLogic, LevelStatLogic) and attacks
-- with a HeroAttackType (20-22: ActorDataLogic.GetCombatTextHeroAttackType).
UPDATE "ActorCommon" SET "Type" = 0, "AttackType" = 20, "AiID" = 1 WHERE "ID" = 100100001;
-- ActorExp is read by 110000000 + level (CP_TOWER_RESULT_Handler, ActorExpBarScript, UnityUtility).
INSERT INTO "ActorExp" VALUES (110000001, 1, 100);
INSERT INTO "ActorExp" VALUES (110000002, 2, 200);
INSERT INTO "ActorExp" VALUES (110000003, 3, 400);
-- The monster: an attack type, and its Actor row (read for every actor: ActorTable).
UPDATE "ActorCommon" SET "AttackType" = 20 WHERE "ID" = 100200001;
INSERT INTO "Actor" VALUES (100200001, 0, '', '', '', '', '', '', 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0);
-- The monster's AI (ActorCommon's AI key 1): no counters, skill rules or dialogue.
INSERT INTO "MonsterAi" VALUES (1, 100200001, 0, 0, 0, 0, 0, 0, '', 0, 0, '', 0, 0, 0, 0, 0, '', '', 0, 0, 0);
-- The actors' default attack (ActorCommon.DefaultAttackID 1 and 2): a normal attack (SkillType 1) whose sub-skill is
-- NormalAttack 1, its range found by the Lua function of row 1, its effect by row 1.
INSERT INTO "SkillMain" VALUES (1, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 1, '1', '0', '0');
INSERT INTO "SkillMain" VALUES (2, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 1, '1', '0', '0');
-- The screen edges the actors keep within are fractions of the screen size (TouchManager.Awake).
UPDATE "Setting" SET "Value" = '0.05' WHERE "Key" = 'Edge_LeftRight';
UPDATE "Setting" SET "Value" = '0.1' WHERE "Key" = 'Edge_Down';
UPDATE "Setting" SET "Value" = '0.2' WHERE "Key" = 'Edge_Up';
-- Skill effects are lists of SkillBindEffect/SkillFlyEffect ids, 0 for none (EffectMG.PlayEffectArray); the hit plays bind effect 1.
UPDATE "NormalAttack" SET "StartEffect" = '0', "FlyEffect" = '0', "HitEffect" = '1' WHERE "ID" = 1;
