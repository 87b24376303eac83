-- Area (c), the hero screens (second part): a sword that the bag's equipment tab (PackType 0) lists and the start hero
-- wears (weapon, subtype 0: the actor's WeaponEquip2), its tip showing its attack (Shuxing1).
INSERT INTO "Item" VALUES (1003, 'Item_Name_1001', '', 'Item', 'Sword', 0, '1', 1, 0, 0, 1, 1, 1, 10, 0, 0, 1, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 1, 0, 1);
-- The sword's evolution (EquitEvolve: the tab finds it under 330000000 + the piece's id, its success popup under
-- 450000000 + the id's last six digits): two ores and ten gold make the sharper sword 1004.
INSERT INTO "Item" VALUES (1004, 'Item_Name_1001', '', 'Item', 'Sword', 0, '1', 1, 0, 0, 1, 2, 1, 20, 0, 0, 1, 60, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 1, 0, 1);
INSERT INTO "EquitEvolve" VALUES (330001003, 1003, 1004, 2001, 2, 120600001, 10, 0, 0);
INSERT INTO "EquitEvolve" VALUES (450001003, 1003, 1004, 2001, 2, 120600001, 10, 0, 0);
