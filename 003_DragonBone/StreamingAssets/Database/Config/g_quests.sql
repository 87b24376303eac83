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
INSERT INTO "Item" VALUES (120604001, 'Item_Name_9005', '', 'Item', 'Potion', 0, '', 7, 3, 2, 1, 1, 0, 1, 1, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 13);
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
