-- Area (b), combat: the hero is no boss (ActorCommon.Type 1 marks a boss: BossBloodBarLogic, LevelStatLogic).
UPDATE "ActorCommon" SET "Type" = 0 WHERE "ID" = 100100001;
-- ActorExp is read by 110000000 + level (CP_TOWER_RESULT_Handler, ActorExpBarScript, UnityUtility).
INSERT INTO "ActorExp" VALUES (110000001, 1, 100);
INSERT INTO "ActorExp" VALUES (110000002, 2, 200);
INSERT INTO "ActorExp" VALUES (110000003, 3, 400);
