-- F31 activities: the level gift (type 4, from corps level Condition1) and the new-server gift (type 3), each once.
INSERT INTO "Activity" VALUES (170004001, 4, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 1, 0, '', '', 120600001, 150, 0, 0, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170003001, 3, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 0, 0, '', '', 120600001, 50, 0, 0, 0, 0, 0, 0);
-- F30 the 7-day login: a LoginReward row a day in a row (day 1 in ConfigDB.sql); the online awards after 1 and 10 minutes.
INSERT INTO "LoginReward" VALUES (2, 2, 120600001, 200, 0, 0, 0, 0, 0, 0);
INSERT INTO "LoginReward" VALUES (3, 3, 2001, 3, 0, 0, 0, 0, 0, 0);
INSERT INTO "LoginReward" VALUES (4, 4, 120600001, 400, 0, 0, 0, 0, 0, 0);
INSERT INTO "LoginReward" VALUES (5, 5, 120602001, 20, 0, 0, 0, 0, 0, 0);
INSERT INTO "LoginReward" VALUES (6, 6, 120600001, 600, 0, 0, 0, 0, 0, 0);
INSERT INTO "LoginReward" VALUES (7, 7, 120601001, 50, 2001, 5, 0, 0, 0, 0);
INSERT INTO "OnlineRewards" VALUES (2, 600, 120600001, 100, 2001, 2, 0, 0);
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_01', 'Day {0}', 'Day {0}', 'Day {0}', 'Day {0}', 'Day {0}');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_02', 'Seven days of logins', 'Seven days of logins', 'Seven days of logins', 'Seven days of logins', 'Seven days of logins');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_03', 'Tomorrow', 'Tomorrow', 'Tomorrow', 'Tomorrow', 'Tomorrow');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_04', 'Take', 'Take', 'Take', 'Take', 'Take');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_05', 'Log in each day for its reward.', 'Log in each day for its reward.', 'Log in each day for its reward.', 'Log in each day for its reward.', 'Log in each day for its reward.');
INSERT INTO "Localication" VALUES ('Reward_001', 'Take', 'Take', 'Take', 'Take', 'Take');
