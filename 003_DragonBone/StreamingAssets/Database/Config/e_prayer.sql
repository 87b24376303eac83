-- The prayer: a free prayer with a cooldown (500000001, paid in tokens when not free) and a paid one with a daily limit
-- (500000002), each with its one sub-prayer (QidaoAll, matched by SubType) naming its draw.
INSERT INTO "Qidao" VALUES (500000001, 'Qidao_Name_1', 'Item', 'Qidao1', 1, '', 0, 600, 120601001, 10, 0, 0, 0, 0, 'Qidao_Desc_1', 10, 0, 'Qidao_Tip_1', 30, 0, 'Qidao_Tip_2', 50, 0, 'Qidao_Tip_3', 0, 0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, '', '', '', '', '', '', '', '', '', '');
INSERT INTO "Qidao" VALUES (500000002, 'Qidao_Name_2', 'Item', 'Qidao2', 2, '', 0, 0, 120601001, 100, 0, 0, 0, 0, 'Qidao_Desc_2', 10, 0, 'Qidao_Tip_1', 30, 0, 'Qidao_Tip_2', 50, 0, 'Qidao_Tip_3', 5, 0, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, '', '', '', '', '', '', '', '', '', '');
-- Their ten-fold draws, the cell's multiple button (PrayerCellUIScript: 500000005 of the first, 500000003 of the second): the same
-- sub-prayer at ten times the price, no free draw, listed as no cell of their own (UlockVip above every VIP level).
INSERT INTO "Qidao" VALUES (500000005, 'Qidao_Name_1', 'Item', 'Qidao1', 1, '', 99, 0, 120601001, 100, 0, 0, 0, 0, 'Qidao_Desc_1', 10, 0, 'Qidao_Tip_1', 30, 0, 'Qidao_Tip_2', 50, 0, 'Qidao_Tip_3', 0, 0, 100, 100, 100, 100, 100, 100, 100, 100, 100, 100, '', '', '', '', '', '', '', '', '', '');
INSERT INTO "Qidao" VALUES (500000003, 'Qidao_Name_2', 'Item', 'Qidao2', 2, '', 99, 0, 120601001, 1000, 0, 0, 0, 0, 'Qidao_Desc_2', 10, 0, 'Qidao_Tip_1', 30, 0, 'Qidao_Tip_2', 50, 0, 'Qidao_Tip_3', 0, 0, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, 1000, '', '', '', '', '', '', '', '', '', '');
INSERT INTO "QidaoAll" VALUES (501000001, 1, 2001, 0, 0, 502000001, 502000001, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "QidaoAll" VALUES (501000002, 2, 3001, 0, 0, 502000002, 502000002, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
-- Their draws (ItemDrop, rates in a hundred): three ore and a card of the start hero (6001, HeroReword 319499001); three rubies.
INSERT INTO "ItemDrop" VALUES (502000001, 0, 1, 2001, 3, 3, 100, 1, 6001, 1, 1, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "ItemDrop" VALUES (502000002, 0, 1, 3001, 3, 3, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
-- The prayer's place in the jump table (PanelJumpMG.JumpByConfigID; JumpSystem = PanelType.Prayer).
INSERT INTO "JumpInterface" VALUES (360200034, 38, 0, 0, 0, 0);
-- The prayer's words (PrayerCellUIScript, PrayerAwardUIScript; the Qidao rows' names, descriptions and tips).
INSERT INTO "Localication" VALUES ('Qidao_Name_1', 'Ore prayer', 'Ore prayer', 'Ore prayer', 'Ore prayer', 'Ore prayer');
INSERT INTO "Localication" VALUES ('Qidao_Desc_1', 'Iron ore and a hero card. Free every 10 minutes.', 'Iron ore and a hero card. Free every 10 minutes.', 'Iron ore and a hero card. Free every 10 minutes.', 'Iron ore and a hero card. Free every 10 minutes.', 'Iron ore and a hero card. Free every 10 minutes.');
INSERT INTO "Localication" VALUES ('Qidao_Name_2', 'Ruby prayer', 'Ruby prayer', 'Ruby prayer', 'Ruby prayer', 'Ruby prayer');
INSERT INTO "Localication" VALUES ('Qidao_Desc_2', 'Three rubies. Five times a day.', 'Three rubies. Five times a day.', 'Three rubies. Five times a day.', 'Three rubies. Five times a day.', 'Three rubies. Five times a day.');
INSERT INTO "Localication" VALUES ('Qidao_Tip_1', 'Prayers to step 1: {0}', 'Prayers to step 1: {0}', 'Prayers to step 1: {0}', 'Prayers to step 1: {0}', 'Prayers to step 1: {0}');
INSERT INTO "Localication" VALUES ('Qidao_Tip_2', 'Prayers to step 2: {0}', 'Prayers to step 2: {0}', 'Prayers to step 2: {0}', 'Prayers to step 2: {0}', 'Prayers to step 2: {0}');
INSERT INTO "Localication" VALUES ('Qidao_Tip_3', 'Prayers to step 3: {0}', 'Prayers to step 3: {0}', 'Prayers to step 3: {0}', 'Prayers to step 3: {0}', 'Prayers to step 3: {0}');
INSERT INTO "Localication" VALUES ('Qidao_desc_1011', ' until free', ' until free', ' until free', ' until free', ' until free');
INSERT INTO "Localication" VALUES ('prefabs_83_01', 'Free', 'Free', 'Free', 'Free', 'Free');
INSERT INTO "Localication" VALUES ('Button_Qidao_ChooseHero', 'Choose a hero', 'Choose a hero', 'Choose a hero', 'Choose a hero', 'Choose a hero');
INSERT INTO "Localication" VALUES ('prefabs_82_01', 'Pray again', 'Pray again', 'Pray again', 'Pray again', 'Pray again');
INSERT INTO "Localication" VALUES ('prefabs_82_02', 'OK', 'OK', 'OK', 'OK', 'OK');
INSERT INTO "Localication" VALUES ('prefabs_82_03', 'You got', 'You got', 'You got', 'You got', 'You got');
