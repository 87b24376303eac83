-- Area (a): energy as a bag item (type 10, subtype 3 = ResourceType.ENERGY) beside the gold and token of c_items.sql,
-- under the next id of the money series (120600001 gold, 120601001 token).
INSERT INTO "Item" VALUES (120602001, 'Item_Name_9004', '', 'Item', 'Energy', 0, '', 10, 3, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 12);
-- The guild (MaimSceneMenuType 10) opens at corps level 5: game event LevelUpCorps (EventMode 1) with condition 5.
INSERT INTO "GameEvent" VALUES (9101, 1, 0, 5);
INSERT INTO "Mercenary" VALUES (9101, 5, 9101, 10, 0, 'Quest_Name_1', '', 210000084, 'Quest_Name_1', '', '', '', '', 1);
-- A shortcut to the guild (JumpSystem = PanelType.Guild 10), gated by that Mercenary row.
INSERT INTO "JumpInterface" VALUES (9101, 10, 0, 0, 0, 9101);
