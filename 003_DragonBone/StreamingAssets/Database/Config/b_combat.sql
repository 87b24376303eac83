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
