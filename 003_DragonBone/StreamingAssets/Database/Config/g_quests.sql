-- g (quests, achievements, sign-in, activities, VIP, prayer, settings): rows added for those jobs.
-- A second daily quest, on corps level 1, paying 5 tokens.
INSERT INTO "GameEvent" VALUES (3002, 1, 0, 1);
INSERT INTO "Quest" VALUES (3002, 3, 0, 2, 'Quest', 'Daily', 'Quest_Name_3002', 'Quest_Name_3002', 'Quest_Name_3002', '', 0, 1, 0, 3002, 120601001, 5, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO "Localication" VALUES ('Quest_Name_3001', 'Daily: corps level 5', 'Daily: corps level 5', 'Daily: corps level 5', 'Daily: corps level 5', 'Daily: corps level 5');
INSERT INTO "Localication" VALUES ('Quest_Name_3002', 'Daily: corps level 1', 'Daily: corps level 1', 'Daily: corps level 1', 'Daily: corps level 1', 'Daily: corps level 1');
-- F32: the energy menu's second entry (Setting EnetgyMenu '1/2') jumps to buying energy with tokens (PanelType.BuyEnergy 42);
-- the energy potion whose icon that panel shows.
INSERT INTO "ItemJump" VALUES (2, 360200042, 'Item', 'Energy', 'Level_Name_1', 1, 0);
INSERT INTO "JumpInterface" VALUES (360200042, 42, 0, 0, 0, 0);
INSERT INTO "Item" VALUES (120604001, 'Item_Name_9005', '', 'Item', 'Potion', 0, '', 7, 3, 2, 1, 1, 0, 1, 1, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 13);
-- F30: two more days of the sign-in (Sign, after the shipped first day): five tokens, then two ore.
INSERT INTO "Sign" VALUES (2, 120601001, 5, 0, 1);
INSERT INTO "Sign" VALUES (3, 2001, 2, 0, 1);
-- F29: a daily quest moved on by the friends' job: have a friend (event type 33, OwnFriends), paying 20 gold.
INSERT INTO "GameEvent" VALUES (3003, 33, 0, 1);
INSERT INTO "Quest" VALUES (3003, 3, 0, 3, 'Quest', 'Daily', 'Quest_Name_3003', 'Quest_Name_3003', 'Quest_Name_3003', '', 0, 1, 0, 3003, 120600001, 20, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO "Localication" VALUES ('Quest_Name_3003', 'Daily: have a friend', 'Daily: have a friend', 'Daily: have a friend', 'Daily: have a friend', 'Daily: have a friend');
