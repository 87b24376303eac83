-- Quests and event conditions: a daily quest with no unlock condition whose goal is corps level 5, paying 100 gold.
INSERT INTO "GameEvent" VALUES (3001, 1, 0, 5);
INSERT INTO "Quest" VALUES (3001, 3, 0, 1, 'Quest', 'Daily', 'Quest_Name_3001', 'Quest_Name_3001', 'Quest_Name_3001', '', 0, 1, 0, 3001, 120600001, 100, 0, 0, 0, 0, 0, 0, 0, 1);
-- An achievement for more than 10 monsters killed (Condition 1), with no prerequisite.
INSERT INTO "Scoremain" VALUES (2, 0, 0, 'Quest_Name_1', 1, 'Quest_Name_1', 120600001, 100, 1, 10, 0, 0, 0);
-- A vitality (liveness) quest on the same goal, worth 10 vitality points.
INSERT INTO "Quest" VALUES (5001, 5, 0, 1, 'Quest', 'Vitality', 'Quest_Name_1', 'Quest_Name_1', 'Quest_Name_1', '', 0, 1, 0, 3001, 0, 10, 0, 0, 0, 0, 0, 0, 0, 1);
