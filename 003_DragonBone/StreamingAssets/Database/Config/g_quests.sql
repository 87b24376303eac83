-- g (quests, achievements, sign-in, activities, VIP, prayer, settings): rows added for those jobs.
-- A second daily quest, on corps level 1, paying 5 tokens.
INSERT INTO "GameEvent" VALUES (3002, 1, 0, 1);
INSERT INTO "Quest" VALUES (3002, 3, 0, 2, 'Quest', 'Daily', 'Quest_Name_3002', 'Quest_Name_3002', 'Quest_Name_3002', '', 0, 1, 0, 3002, 120601001, 5, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO "Localication" VALUES ('Quest_Name_3001', 'Daily: corps level 5', 'Daily: corps level 5', 'Daily: corps level 5', 'Daily: corps level 5', 'Daily: corps level 5');
INSERT INTO "Localication" VALUES ('Quest_Name_3002', 'Daily: corps level 1', 'Daily: corps level 1', 'Daily: corps level 1', 'Daily: corps level 1', 'Daily: corps level 1');
-- The energy menu's second entry (Setting EnetgyMenu '1/2') jumps to buying energy with tokens (PanelType.BuyEnergy 42);
-- the energy potion whose icon that panel shows.
INSERT INTO "ItemJump" VALUES (2, 360200042, 'Item', 'Energy', 'Level_Name_1', 1, 0);
INSERT INTO "JumpInterface" VALUES (360200042, 42, 0, 0, 0, 0);
-- The bag's Use of it gives 100 energy a potion (subtype 5: BasicValue energy, as PlayDataControllerMG.UseItem counts it).
INSERT INTO "Item" VALUES (120604001, 'Item_Name_9005', '', 'Item', 'Potion', 0, '', 7, 5, 2, 1, 1, 0, 1, 1, 100, 0, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 13);
INSERT INTO "Setting" VALUES ('Itemtongyong75', 'Item_Kind_Potion');
-- Two more days of the sign-in (Sign, after the shipped first day): five tokens, then two ore.
INSERT INTO "Sign" VALUES (2, 120601001, 5, 0, 1);
INSERT INTO "Sign" VALUES (3, 2001, 2, 0, 1);
-- A daily quest moved on by the friends' job: have a friend (event type 33, OwnFriends), paying 20 gold.
INSERT INTO "GameEvent" VALUES (3003, 33, 0, 1);
INSERT INTO "Quest" VALUES (3003, 3, 0, 3, 'Quest', 'Daily', 'Quest_Name_3003', 'Quest_Name_3003', 'Quest_Name_3003', '', 0, 1, 0, 3003, 120600001, 20, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO "Localication" VALUES ('Quest_Name_3003', 'Daily: have a friend', 'Daily: have a friend', 'Daily: have a friend', 'Daily: have a friend', 'Daily: have a friend');
-- The VIP levels 3-10 that the VIP panel's arrows page through (its VIPDescItem reads each level's NeedCrystalNums).
INSERT INTO "Vip" VALUES (320000003, 3, 300, 400, 5, 35, 1, 0, 5, 1, 0, 0, 0, 0, 6, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 6);
INSERT INTO "Vip" VALUES (320000004, 4, 400, 500, 6, 40, 1, 0, 5, 1, 0, 0, 0, 0, 7, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 7);
INSERT INTO "Vip" VALUES (320000005, 5, 500, 600, 7, 45, 1, 0, 5, 1, 0, 0, 0, 0, 8, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 8);
INSERT INTO "Vip" VALUES (320000006, 6, 600, 700, 8, 50, 1, 0, 5, 1, 0, 0, 0, 0, 9, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 9);
INSERT INTO "Vip" VALUES (320000007, 7, 700, 800, 9, 55, 1, 0, 5, 1, 0, 0, 0, 0, 10, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 10);
INSERT INTO "Vip" VALUES (320000008, 8, 800, 900, 10, 60, 1, 0, 5, 1, 0, 0, 0, 0, 11, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 11);
INSERT INTO "Vip" VALUES (320000009, 9, 900, 1000, 11, 65, 1, 0, 5, 1, 0, 0, 0, 0, 12, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 12);
INSERT INTO "Vip" VALUES (320000010, 10, 1000, 1100, 12, 70, 1, 0, 5, 1, 0, 0, 0, 0, 13, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 13);
-- A daily quest to open the achievements (event type 41 JumpToAppointUI on PanelType.Achievement 16), whose go button
-- jumps there (JumpInterface 360200016, JumpSystem 16), paying 30 gold; a daily quest to win the story level 1-1 (event type 26
-- PassAppointedLevel, level 130000001), whose go button jumps to the level select (JumpInterface 1), paying 10 tokens.
INSERT INTO "JumpInterface" VALUES (360200016, 16, 0, 0, 0, 0);
INSERT INTO "GameEvent" VALUES (3004, 41, 16, 1);
INSERT INTO "Quest" VALUES (3004, 3, 0, 4, 'Quest', 'Daily', 'Quest_Name_3004', 'Quest_Name_3004', 'Quest_Name_3004', '', 0, 1, 0, 3004, 120600001, 30, 0, 0, 0, 0, 0, 0, 360200016, 1);
INSERT INTO "Localication" VALUES ('Quest_Name_3004', 'Daily: look at the achievements', 'Daily: look at the achievements', 'Daily: look at the achievements', 'Daily: look at the achievements', 'Daily: look at the achievements');
INSERT INTO "GameEvent" VALUES (3005, 26, 130000001, 1);
INSERT INTO "Quest" VALUES (3005, 3, 0, 5, 'Quest', 'Daily', 'Quest_Name_3005', 'Quest_Name_3005', 'Quest_Name_3005', '', 0, 1, 0, 3005, 120601001, 10, 0, 0, 0, 0, 0, 0, 1, 1);
INSERT INTO "Localication" VALUES ('Quest_Name_3005', 'Daily: win the level 1-1', 'Daily: win the level 1-1', 'Daily: win the level 1-1', 'Daily: win the level 1-1', 'Daily: win the level 1-1');
-- The quest panel (QuestPanelUIScript, its cells QuestCellPanelUIScript, QuestDetailPanelUI).
INSERT INTO "Localication" VALUES ('prefabs_85_01', 'Quests', 'Quests', 'Quests', 'Quests', 'Quests');
INSERT INTO "Localication" VALUES ('prefabs_85_02', 'Take all', 'Take all', 'Take all', 'Take all', 'Take all');
INSERT INTO "Localication" VALUES ('prefabs_quest_01', 'Daily quests', 'Daily quests', 'Daily quests', 'Daily quests', 'Daily quests');
INSERT INTO "Localication" VALUES ('prefabs_quest_02', 'Main quests', 'Main quests', 'Main quests', 'Main quests', 'Main quests');
INSERT INTO "Localication" VALUES ('prefabs_quest_03', 'No daily quests now', 'No daily quests now', 'No daily quests now', 'No daily quests now', 'No daily quests now');
INSERT INTO "Localication" VALUES ('prefabs_84_01', 'Locked', 'Locked', 'Locked', 'Locked', 'Locked');
INSERT INTO "Localication" VALUES ('prefabs_84_02', 'Go', 'Go', 'Go', 'Go', 'Go');
INSERT INTO "Localication" VALUES ('prefabs_84_03', 'Accept', 'Accept', 'Accept', 'Accept', 'Accept');
INSERT INTO "Localication" VALUES ('prefabs_84_04', 'Take', 'Take', 'Take', 'Take', 'Take');
INSERT INTO "Localication" VALUES ('Quest_Text_001', 'Description', 'Description', 'Description', 'Description', 'Description');
INSERT INTO "Localication" VALUES ('Quest_Text_002', 'Goal', 'Goal', 'Goal', 'Goal', 'Goal');
INSERT INTO "Localication" VALUES ('Quest_Text_003', 'Reward', 'Reward', 'Reward', 'Reward', 'Reward');
-- The sign-in (SignInPanelLogic, SignAwardItemSlot, SignInRulePanelLogic).
INSERT INTO "Localication" VALUES ('prefabs_02_01', 'Daily sign-in', 'Daily sign-in', 'Daily sign-in', 'Daily sign-in', 'Daily sign-in');
INSERT INTO "Localication" VALUES ('prefabs_02_02', 'Rules', 'Rules', 'Rules', 'Rules', 'Rules');
INSERT INTO "Localication" VALUES ('SignText_002', 'Days signed in: {0}', 'Days signed in: {0}', 'Days signed in: {0}', 'Days signed in: {0}', 'Days signed in: {0}');
INSERT INTO "Localication" VALUES ('prefabs_04_01', ' and up', ' and up', ' and up', ' and up', ' and up');
INSERT INTO "Localication" VALUES ('prefabs_03_01', 'Sign-in rules', 'Sign-in rules', 'Sign-in rules', 'Sign-in rules', 'Sign-in rules');
INSERT INTO "Localication" VALUES ('SignText_001', 'Sign in once a day to take that day''s reward.', 'Sign in once a day to take that day''s reward.', 'Sign in once a day to take that day''s reward.', 'Sign in once a day to take that day''s reward.', 'Sign in once a day to take that day''s reward.');
INSERT INTO "Localication" VALUES ('prefabs_03_02', 'OK', 'OK', 'OK', 'OK', 'OK');
-- The VIP panel (VIPPanelLogic, VIPDescItemLogic: a level's benefits from its Vip row) and the recharge (ChargeTokenLogic,
-- ChargeItemSlot: ReCharge.json's pack).
INSERT INTO "Localication" VALUES ('Recharge_desc', '{0}: charge {1} more tokens to reach {2}', '{0}: charge {1} more tokens to reach {2}', '{0}: charge {1} more tokens to reach {2}', '{0}: charge {1} more tokens to reach {2}', '{0}: charge {1} more tokens to reach {2}');
INSERT INTO "Localication" VALUES ('prefabs_29_01', 'Next level at:', 'Next level at:', 'Next level at:', 'Next level at:', 'Next level at:');
INSERT INTO "Localication" VALUES ('prefabs_29_02', 'VIP benefits', 'VIP benefits', 'VIP benefits', 'VIP benefits', 'VIP benefits');
INSERT INTO "Localication" VALUES ('prefabs_29_03', 'VIP gift', 'VIP gift', 'VIP gift', 'VIP gift', 'VIP gift');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip1', 'Buy energy 3 times a day, dig gold 4 times a day, up to 25 friends.', 'Buy energy 3 times a day, dig gold 4 times a day, up to 25 friends.', 'Buy energy 3 times a day, dig gold 4 times a day, up to 25 friends.', 'Buy energy 3 times a day, dig gold 4 times a day, up to 25 friends.', 'Buy energy 3 times a day, dig gold 4 times a day, up to 25 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip2', 'Buy energy 4 times a day, dig gold 5 times a day, up to 30 friends.', 'Buy energy 4 times a day, dig gold 5 times a day, up to 30 friends.', 'Buy energy 4 times a day, dig gold 5 times a day, up to 30 friends.', 'Buy energy 4 times a day, dig gold 5 times a day, up to 30 friends.', 'Buy energy 4 times a day, dig gold 5 times a day, up to 30 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip3', 'Buy energy 5 times a day, dig gold 6 times a day, up to 35 friends.', 'Buy energy 5 times a day, dig gold 6 times a day, up to 35 friends.', 'Buy energy 5 times a day, dig gold 6 times a day, up to 35 friends.', 'Buy energy 5 times a day, dig gold 6 times a day, up to 35 friends.', 'Buy energy 5 times a day, dig gold 6 times a day, up to 35 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip4', 'Buy energy 6 times a day, dig gold 7 times a day, up to 40 friends.', 'Buy energy 6 times a day, dig gold 7 times a day, up to 40 friends.', 'Buy energy 6 times a day, dig gold 7 times a day, up to 40 friends.', 'Buy energy 6 times a day, dig gold 7 times a day, up to 40 friends.', 'Buy energy 6 times a day, dig gold 7 times a day, up to 40 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip5', 'Buy energy 7 times a day, dig gold 8 times a day, up to 45 friends.', 'Buy energy 7 times a day, dig gold 8 times a day, up to 45 friends.', 'Buy energy 7 times a day, dig gold 8 times a day, up to 45 friends.', 'Buy energy 7 times a day, dig gold 8 times a day, up to 45 friends.', 'Buy energy 7 times a day, dig gold 8 times a day, up to 45 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip6', 'Buy energy 8 times a day, dig gold 9 times a day, up to 50 friends.', 'Buy energy 8 times a day, dig gold 9 times a day, up to 50 friends.', 'Buy energy 8 times a day, dig gold 9 times a day, up to 50 friends.', 'Buy energy 8 times a day, dig gold 9 times a day, up to 50 friends.', 'Buy energy 8 times a day, dig gold 9 times a day, up to 50 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip7', 'Buy energy 9 times a day, dig gold 10 times a day, up to 55 friends.', 'Buy energy 9 times a day, dig gold 10 times a day, up to 55 friends.', 'Buy energy 9 times a day, dig gold 10 times a day, up to 55 friends.', 'Buy energy 9 times a day, dig gold 10 times a day, up to 55 friends.', 'Buy energy 9 times a day, dig gold 10 times a day, up to 55 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip8', 'Buy energy 10 times a day, dig gold 11 times a day, up to 60 friends.', 'Buy energy 10 times a day, dig gold 11 times a day, up to 60 friends.', 'Buy energy 10 times a day, dig gold 11 times a day, up to 60 friends.', 'Buy energy 10 times a day, dig gold 11 times a day, up to 60 friends.', 'Buy energy 10 times a day, dig gold 11 times a day, up to 60 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip9', 'Buy energy 11 times a day, dig gold 12 times a day, up to 65 friends.', 'Buy energy 11 times a day, dig gold 12 times a day, up to 65 friends.', 'Buy energy 11 times a day, dig gold 12 times a day, up to 65 friends.', 'Buy energy 11 times a day, dig gold 12 times a day, up to 65 friends.', 'Buy energy 11 times a day, dig gold 12 times a day, up to 65 friends.');
INSERT INTO "Localication" VALUES ('Vip_Instructions_Vip10', 'Buy energy 12 times a day, dig gold 13 times a day, up to 70 friends.', 'Buy energy 12 times a day, dig gold 13 times a day, up to 70 friends.', 'Buy energy 12 times a day, dig gold 13 times a day, up to 70 friends.', 'Buy energy 12 times a day, dig gold 13 times a day, up to 70 friends.', 'Buy energy 12 times a day, dig gold 13 times a day, up to 70 friends.');
INSERT INTO "Localication" VALUES ('prefabs_25_01', 'Limited', 'Limited', 'Limited', 'Limited', 'Limited');
INSERT INTO "Localication" VALUES ('Vip_Text_001', 'Bonus: {0}', 'Bonus: {0}', 'Bonus: {0}', 'Bonus: {0}', 'Bonus: {0}');
INSERT INTO "Localication" VALUES ('Recharge_Name_1', '60 tokens', '60 tokens', '60 tokens', '60 tokens', '60 tokens');
-- Energy: the energy menu (EnergyMenuPanelLogic, EnergyTabelCellLogic) and energy bought with tokens (EnergyChargePanelLogic).
INSERT INTO "Localication" VALUES ('prefabs_27_02', 'Energy', 'Energy', 'Energy', 'Energy', 'Energy');
INSERT INTO "Localication" VALUES ('prefabs_27_01', 'Levels take energy; it comes back over time.', 'Levels take energy; it comes back over time.', 'Levels take energy; it comes back over time.', 'Levels take energy; it comes back over time.', 'Levels take energy; it comes back over time.');
INSERT INTO "Localication" VALUES ('prefabs_27_03', 'Go', 'Go', 'Go', 'Go', 'Go');
INSERT INTO "Localication" VALUES ('prefabs_27_07', 'Play the story levels', 'Play the story levels', 'Play the story levels', 'Play the story levels', 'Play the story levels');
INSERT INTO "Localication" VALUES ('prefabs_27_05', 'Buy energy with tokens', 'Buy energy with tokens', 'Buy energy with tokens', 'Buy energy with tokens', 'Buy energy with tokens');
INSERT INTO "Localication" VALUES ('prefabs_28_01', 'Locked', 'Locked', 'Locked', 'Locked', 'Locked');
INSERT INTO "Localication" VALUES ('prefabs_26_01', 'Buy energy', 'Buy energy', 'Buy energy', 'Buy energy', 'Buy energy');
INSERT INTO "Localication" VALUES ('prefabs_26_02', 'Pay tokens for energy', 'Pay tokens for energy', 'Pay tokens for energy', 'Pay tokens for energy', 'Pay tokens for energy');
INSERT INTO "Localication" VALUES ('prefabs_26_03', 'Buy', 'Buy', 'Buy', 'Buy', 'Buy');
INSERT INTO "Localication" VALUES ('prefabs_26_04', 'Energy:', 'Energy:', 'Energy:', 'Energy:', 'Energy:');
INSERT INTO "Localication" VALUES ('prefabs_26_05', 'Cost:', 'Cost:', 'Cost:', 'Cost:', 'Cost:');
INSERT INTO "Localication" VALUES ('EnergyBuy_01', 'Buys left today: {0}', 'Buys left today: {0}', 'Buys left today: {0}', 'Buys left today: {0}', 'Buys left today: {0}');
INSERT INTO "Localication" VALUES ('EnergyBuy_02', 'A higher VIP level buys more times a day.', 'A higher VIP level buys more times a day.', 'A higher VIP level buys more times a day.', 'A higher VIP level buys more times a day.', 'A higher VIP level buys more times a day.');
