-- Area d1 (level modes): the energy currency (Item type 10, subtype 3 = ResourceType.ENERGY) that a level's
-- entry costs, and the fixed levels of the challenge ladder (130011001) and the coliseum (130017001).
INSERT INTO "Item" VALUES (9301, 'Item_Name_9301', '', 'Item', 'Energy', 0, '', 10, 3, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "level" VALUES (130011001, 'Level_Name_Challenge', 'Battle', 11, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130017001, 'Level_Name_Arena', 'Battle', 17, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
-- The world boss's level (LevelMode.WorldBoss = 16); its entry costs no energy.
INSERT INTO "level" VALUES (130016001, 'Level_Name_WorldBoss', 'Battle', 16, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
-- Two brave mazes: the first counts every finish of its levels, the third (130200003) only the won ones.
INSERT INTO "Brave" VALUES (130200001, 'Brave_Name_1', '', '', '130000001,130000002,130000003', '', 10, 10, 100, 0, 0, '', '');
INSERT INTO "Brave" VALUES (130200003, 'Brave_Name_3', '', '', '130016001,130011001,130017001', '', 10, 10, 100, 0, 0, '', '');
-- A level of the trial ground (LevelMode.Arcade = 4) and one of the expedition (LevelMode.Yuanzheng = 19).
INSERT INTO "level" VALUES (130004001, 'Level_Name_Arcade', 'Battle', 4, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130019001, 'Level_Name_Expedition', 'Battle', 19, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
-- The price of one more ladder challenge (ChallengePanelLogic.GetBuyCdCost): base + add x bought, at most max.
INSERT INTO "Setting1" VALUES ('BuyArenaTimeTokenBase', 10);
INSERT INTO "Setting1" VALUES ('BuyArenaTimeTokenAdd', 5);
INSERT INTO "Setting1" VALUES ('BuyArenaTimeTokenMax', 30);
