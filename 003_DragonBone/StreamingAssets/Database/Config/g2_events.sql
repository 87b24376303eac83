-- The activities: the level gift (type 4, from corps level Condition1) and the new-server gift (type 3), each once.
INSERT INTO "Activity" VALUES (170004001, 4, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 1, 0, '', '', 120600001, 150, 0, 0, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170003001, 3, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 0, 0, '', '', 120600001, 50, 0, 0, 0, 0, 0, 0);
-- The 7-day login: a LoginReward row a day in a row (day 1 in ConfigDB.sql), four prizes each, as its day's view has
-- four item slots that it fills from Prize1..4; the online awards after 1 and 10 minutes.
INSERT INTO "LoginReward" VALUES (2, 2, 120600001, 200, 5001, 2, 2001, 2, 120606021, 2);
INSERT INTO "LoginReward" VALUES (3, 3, 2001, 3, 5001, 1, 120606021, 3, 120604005, 1);
INSERT INTO "LoginReward" VALUES (4, 4, 120600001, 400, 5001, 2, 3001, 1, 120606021, 2);
INSERT INTO "LoginReward" VALUES (5, 5, 120602001, 20, 2001, 3, 5001, 2, 120604005, 1);
INSERT INTO "LoginReward" VALUES (6, 6, 120600001, 600, 3001, 1, 120606021, 3, 120604005, 2);
INSERT INTO "LoginReward" VALUES (7, 7, 120601001, 50, 2001, 5, 3001, 2, 120604006, 1);
INSERT INTO "OnlineRewards" VALUES (2, 600, 120600001, 100, 2001, 2, 0, 0);
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_01', 'Day {0}', 'Day {0}', 'Day {0}', 'Day {0}', 'Day {0}');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_02', 'Seven days of logins', 'Seven days of logins', 'Seven days of logins', 'Seven days of logins', 'Seven days of logins');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_03', 'Tomorrow', 'Tomorrow', 'Tomorrow', 'Tomorrow', 'Tomorrow');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_04', 'Take', 'Take', 'Take', 'Take', 'Take');
INSERT INTO "Localication" VALUES ('prefabs_LoginReward_05', 'Log in each day for its reward.', 'Log in each day for its reward.', 'Log in each day for its reward.', 'Log in each day for its reward.', 'Log in each day for its reward.');
INSERT INTO "Localication" VALUES ('Reward_001', 'Take', 'Take', 'Take', 'Take', 'Take');
-- The first charge pack (FirstChargeActivityPanel): taken only after a paid charge, so never while payments stay unpaid.
INSERT INTO "Activity" VALUES (170000001, 1, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'FirstCharge_Message', 'Activity_Title_1', 1, 0, '', 'NewActivity_After', 120601001, 60, 2001, 5, 0, 0, 0, 0);
-- The events of the activity bar's notice (BenefitActivityPanel1): two new-server events (title type 1, shown as rows: corps
-- level 1 and 10, event type 1), and a recharge package (title type 2: 60 tokens charged, event type 6; charges stay unpaid).
INSERT INTO "NewActivity" VALUES (180001001, 0, 1, 1, 0, 2, 'NewActivity_Title_1', '2026-01-01 00:00:00', '2037-12-31 23:59:59', 'NewActivity_Time', 'NewActivity_Message_1', 'NewActivity_Word_1', 1, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'prefabs_NewActivity_02', 'NewActivity_After', 120600001, 100, 0, 0, 0, 0, 0, 0);
INSERT INTO "NewActivity" VALUES (180001002, 0, 1, 1, 0, 2, 'NewActivity_Title_1', '2026-01-01 00:00:00', '2037-12-31 23:59:59', 'NewActivity_Time', 'NewActivity_Message_1', 'NewActivity_Word_2', 1, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'prefabs_NewActivity_02', 'NewActivity_After', 120601001, 20, 0, 0, 0, 0, 0, 0);
INSERT INTO "NewActivity" VALUES (180002001, 0, 2, 1, 0, 1, 'NewActivity_Title_2', '2026-01-01 00:00:00', '2037-12-31 23:59:59', 'NewActivity_Time', 'NewActivity_Message_2', 'NewActivity_Word_3', 6, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'prefabs_NewActivity_02', 'NewActivity_After', 2001, 5, 0, 0, 0, 0, 0, 0);
INSERT INTO "Localication" VALUES ('NewActivity_Title_1', 'New server', 'New server', 'New server', 'New server', 'New server');
INSERT INTO "Localication" VALUES ('NewActivity_Title_2', 'Recharge pack', 'Recharge pack', 'Recharge pack', 'Recharge pack', 'Recharge pack');
INSERT INTO "Localication" VALUES ('NewActivity_Time', '{0} to {1}', '{0} to {1}', '{0} to {1}', '{0} to {1}', '{0} to {1}');
INSERT INTO "Localication" VALUES ('NewActivity_Message_1', 'Gifts for the first levels.', 'Gifts for the first levels.', 'Gifts for the first levels.', 'Gifts for the first levels.', 'Gifts for the first levels.');
INSERT INTO "Localication" VALUES ('NewActivity_Message_2', 'Charge 60 tokens for a pack.', 'Charge 60 tokens for a pack.', 'Charge 60 tokens for a pack.', 'Charge 60 tokens for a pack.', 'Charge 60 tokens for a pack.');
INSERT INTO "Localication" VALUES ('NewActivity_Word_1', 'Reach corps level 1', 'Reach corps level 1', 'Reach corps level 1', 'Reach corps level 1', 'Reach corps level 1');
INSERT INTO "Localication" VALUES ('NewActivity_Word_2', 'Reach corps level 10', 'Reach corps level 10', 'Reach corps level 10', 'Reach corps level 10', 'Reach corps level 10');
INSERT INTO "Localication" VALUES ('NewActivity_Word_3', 'Charge 60 tokens', 'Charge 60 tokens', 'Charge 60 tokens', 'Charge 60 tokens', 'Charge 60 tokens');
INSERT INTO "Localication" VALUES ('NewActivity_After', 'Taken', 'Taken', 'Taken', 'Taken', 'Taken');
INSERT INTO "Localication" VALUES ('prefabs_NewActivity_01', 'Take', 'Take', 'Take', 'Take', 'Take');
INSERT INTO "Localication" VALUES ('prefabs_NewActivity_02', 'Not yet', 'Not yet', 'Not yet', 'Not yet', 'Not yet');
INSERT INTO "Localication" VALUES ('FirstCharge_Message', 'A pack for your first charge.', 'A pack for your first charge.', 'A pack for your first charge.', 'A pack for your first charge.', 'A pack for your first charge.');
INSERT INTO "Localication" VALUES ('prefabs_14_01', 'Charge', 'Charge', 'Charge', 'Charge', 'Charge');
INSERT INTO "Localication" VALUES ('prefabs_14_02', 'Take', 'Take', 'Take', 'Take', 'Take');
-- An activation code (a Cdkey row's ID): 500 gold, once a role.
INSERT INTO "Cdkey" VALUES (880001, 1, 0, 120600001, 500, 0, 0, 0, 0, 0, 0, 0, 0);
-- The events' notice (ActivityNoticePanelLogic), the activities' VIP and energy pages (CheckVIPActivity, ActivityChildItem),
-- the lottery (LotteryScript) and the exchange's count (BenefitActivityExchangeLogic, also the gold digging's).
INSERT INTO "Localication" VALUES ('prefabs_01_01', 'Events', 'Events', 'Events', 'Events', 'Events');
INSERT INTO "Localication" VALUES ('prefabs_01_02', 'About', 'About', 'About', 'About', 'About');
INSERT INTO "Localication" VALUES ('prefabs_01_03', 'Rewards', 'Rewards', 'Rewards', 'Rewards', 'Rewards');
INSERT INTO "Localication" VALUES ('prefabs_01_04', 'No events now', 'No events now', 'No events now', 'No events now', 'No events now');
INSERT INTO "Localication" VALUES ('prefabs_13_01', 'VIP gifts', 'VIP gifts', 'VIP gifts', 'VIP gifts', 'VIP gifts');
INSERT INTO "Localication" VALUES ('prefabs_13_02', 'Gifts', 'Gifts', 'Gifts', 'Gifts', 'Gifts');
INSERT INTO "Localication" VALUES ('prefabs_13_03', 'Each VIP level has a gift to take on the VIP panel.', 'Each VIP level has a gift to take on the VIP panel.', 'Each VIP level has a gift to take on the VIP panel.', 'Each VIP level has a gift to take on the VIP panel.', 'Each VIP level has a gift to take on the VIP panel.');
INSERT INTO "Localication" VALUES ('prefabs_13_04', 'View', 'View', 'View', 'View', 'View');
INSERT INTO "Localication" VALUES ('prefabs_12_01', 'Free energy at noon and at night', 'Free energy at noon and at night', 'Free energy at noon and at night', 'Free energy at noon and at night', 'Free energy at noon and at night');
INSERT INTO "Localication" VALUES ('Activity_LuckyDraw_001', 'Free draws today: {0}', 'Free draws today: {0}', 'Free draws today: {0}', 'Free draws today: {0}', 'Free draws today: {0}');
INSERT INTO "Localication" VALUES ('prefabs_40_05', 'Times left: {0}/{1}', 'Times left: {0}/{1}', 'Times left: {0}/{1}', 'Times left: {0}/{1}', 'Times left: {0}/{1}');
-- The gold digging (DigGoldPanelUIScript).
INSERT INTO "Localication" VALUES ('prefabs_40_01', 'Dig', 'Dig', 'Dig', 'Dig', 'Dig');
INSERT INTO "Localication" VALUES ('prefabs_40_03', 'Gold digging', 'Gold digging', 'Gold digging', 'Gold digging', 'Gold digging');
INSERT INTO "Localication" VALUES ('prefabs_40_04', 'Pay tokens to dig gold. Each dig of the day costs more.', 'Pay tokens to dig gold. Each dig of the day costs more.', 'Pay tokens to dig gold. Each dig of the day costs more.', 'Pay tokens to dig gold. Each dig of the day costs more.', 'Pay tokens to dig gold. Each dig of the day costs more.');
INSERT INTO "Localication" VALUES ('prefabs_40_06', 'No digs left today', 'No digs left today', 'No digs left today', 'No digs left today', 'No digs left today');
INSERT INTO "Localication" VALUES ('prefabs_40_02', 'Raise your VIP level', 'Raise your VIP level', 'Raise your VIP level', 'Raise your VIP level', 'Raise your VIP level');
INSERT INTO "Localication" VALUES ('prefabs_40_07', 'for more digs a day', 'for more digs a day', 'for more digs a day', 'for more digs a day', 'for more digs a day');
