-- Quests and event conditions: a daily quest with no unlock condition whose goal is corps level 5, paying 100 gold.
INSERT INTO "GameEvent" VALUES (3001, 1, 0, 5);
INSERT INTO "Quest" VALUES (3001, 3, 0, 1, 'Quest', 'Daily', 'Quest_Name_3001', 'Quest_Name_3001', 'Quest_Name_3001', '', 0, 1, 0, 3001, 120600001, 100, 0, 0, 0, 0, 0, 0, 0, 1);
-- An achievement for more than 10 monsters killed (Condition 1), with no prerequisite.
INSERT INTO "Scoremain" VALUES (2, 0, 0, 'Achieve_Name_2', 1, 'Achieve_Name_2', 120600001, 100, 1, 10, 0, 0, 0);
-- A vitality (liveness) quest on the same goal, worth 10 vitality points.
INSERT INTO "Quest" VALUES (5001, 5, 0, 1, 'Quest', 'Vitality', 'Quest_Name_1', 'Quest_Name_1', 'Quest_Name_1', '', 0, 1, 0, 3001, 0, 10, 0, 0, 0, 0, 0, 0, 0, 1);
-- The achievements (AchievementPanelLogic, AchievementGoalLogic): its six groups (achieve16-21), the kill condition of the
-- Scoremain rows (achieve1) and their names (Achieve_Name_1, 2), the default text, the reward line and the claim button.
INSERT INTO "Localication" VALUES ('achieve', 'Achievements', 'Achievements', 'Achievements', 'Achievements', 'Achievements');
INSERT INTO "Localication" VALUES ('achieve1', 'Kill monsters', 'Kill monsters', 'Kill monsters', 'Kill monsters', 'Kill monsters');
INSERT INTO "Localication" VALUES ('Achieve_Name_1', 'Kill 100 monsters', 'Kill 100 monsters', 'Kill 100 monsters', 'Kill 100 monsters', 'Kill 100 monsters');
INSERT INTO "Localication" VALUES ('Achieve_Name_2', 'Kill 10 monsters', 'Kill 10 monsters', 'Kill 10 monsters', 'Kill 10 monsters', 'Kill 10 monsters');
INSERT INTO "Localication" VALUES ('achieve15', 'Reach a goal to take its reward.', 'Reach a goal to take its reward.', 'Reach a goal to take its reward.', 'Reach a goal to take its reward.', 'Reach a goal to take its reward.');
INSERT INTO "Localication" VALUES ('achieve16', 'Group 1', 'Group 1', 'Group 1', 'Group 1', 'Group 1');
INSERT INTO "Localication" VALUES ('achieve17', 'Group 2', 'Group 2', 'Group 2', 'Group 2', 'Group 2');
INSERT INTO "Localication" VALUES ('achieve18', 'Group 3', 'Group 3', 'Group 3', 'Group 3', 'Group 3');
INSERT INTO "Localication" VALUES ('achieve19', 'Group 4', 'Group 4', 'Group 4', 'Group 4', 'Group 4');
INSERT INTO "Localication" VALUES ('achieve20', 'Group 5', 'Group 5', 'Group 5', 'Group 5', 'Group 5');
INSERT INTO "Localication" VALUES ('achieve21', 'Group 6', 'Group 6', 'Group 6', 'Group 6', 'Group 6');
INSERT INTO "Localication" VALUES ('achievebonus', 'Reward: {0}', 'Reward: {0}', 'Reward: {0}', 'Reward: {0}', 'Reward: {0}');
INSERT INTO "Localication" VALUES ('Reward_003', 'Take', 'Take', 'Take', 'Take', 'Take');
