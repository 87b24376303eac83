-- Energy as a bag item (type 10, subtype 3 = ResourceType.ENERGY) beside the gold and token of c_items.sql,
-- under the next id of the money series (120600001 gold, 120601001 token).
INSERT INTO "Item" VALUES (120602001, 'Item_Name_9004', '', 'Item', 'Energy', 0, '', 10, 3, 4, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 12);
-- The guild (MaimSceneMenuType 10) opens at corps level 2: game event LevelUpCorps (EventMode 1) with condition 2.
INSERT INTO "GameEvent" VALUES (9101, 1, 0, 2);
INSERT INTO "Mercenary" VALUES (9101, 2, 9101, 10, 0, 'Quest_Name_1', '', 210000121, 'Quest_Name_1', '', '', '', '', 1);
-- A shortcut to the guild (JumpSystem = PanelType.Guild 10), gated by that Mercenary row.
INSERT INTO "JumpInterface" VALUES (9101, 10, 0, 0, 0, 9101);
-- The VIP gifts (activities 170001001-170001010, VIP level i claims gift i, Condition1; gold and 10 tokens, the two prizes the VIP panel shows), whose unclaimed state the
-- main scene's VIP button marks on entry.
INSERT INTO "Activity" VALUES (170001001, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 1, 0, '', '', 120600001, 100, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001002, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 2, 0, '', '', 120600001, 200, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001003, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 3, 0, '', '', 120600001, 300, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001004, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 4, 0, '', '', 120600001, 400, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001005, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 5, 0, '', '', 120600001, 500, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001006, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 6, 0, '', '', 120600001, 600, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001007, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 7, 0, '', '', 120600001, 700, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001008, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 8, 0, '', '', 120600001, 800, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001009, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 9, 0, '', '', 120600001, 900, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001010, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 10, 0, '', '', 120600001, 1000, 120601001, 10, 0, 0, 0, 0);
-- The coliseum (MaimSceneMenuType.Coliseum 40) opens at corps level 2 too (game event LevelUpCorps, condition 2); its
-- main-scene button refuses a lower role with message 210000121.
INSERT INTO "GameEvent" VALUES (9102, 1, 0, 2);
INSERT INTO "Mercenary" VALUES (9102, 2, 9102, 40, 0, 'Quest_Name_1', '', 210000121, 'Quest_Name_1', '', '', '', '', 1);
INSERT INTO "Message" VALUES (210000121, 1, 1, '', '', 'OK', '', 0, 'Msg_SystemLocked');
-- The two energy gifts of the day (activity type 8, hour windows 12:00-14:00 and 18:00-20:00, energy each time), which
-- the main scene's benefit button marks.
INSERT INTO "Activity" VALUES (170008001, 8, 1, 1, 'Activity_Title_1', '1200', '1400', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 0, 0, '', '', 120602001, 50, 0, 0, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170008002, 8, 1, 1, 'Activity_Title_1', '1800', '2000', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 0, 0, '', '', 120602001, 50, 0, 0, 0, 0, 0, 0);
-- The corps levels 2 to 10 (the guild and the coliseum open at 2), each with the level's experience
-- to the next and its gold dig (level 1 in c4_items.sql).
INSERT INTO "MercenaryExp" VALUES (2, 2, 200, 1000);
INSERT INTO "MercenaryExp" VALUES (3, 3, 300, 1500);
INSERT INTO "MercenaryExp" VALUES (4, 4, 400, 2000);
INSERT INTO "MercenaryExp" VALUES (5, 5, 500, 2500);
INSERT INTO "MercenaryExp" VALUES (6, 6, 600, 3000);
INSERT INTO "MercenaryExp" VALUES (7, 7, 700, 3500);
INSERT INTO "MercenaryExp" VALUES (8, 8, 800, 4000);
INSERT INTO "MercenaryExp" VALUES (9, 9, 900, 4500);
INSERT INTO "MercenaryExp" VALUES (10, 10, 1000, 5000);
