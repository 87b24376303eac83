-- Area (c), the hero screens (second part): a sword that the bag's equipment tab (PackType 0) lists and the start hero
-- wears (weapon, subtype 0: the actor's WeaponEquip2), its tip showing its attack (Shuxing1).
INSERT INTO "Item" VALUES (1003, 'Item_Name_1001', '', 'Item', 'Sword', 0, '1', 1, 0, 0, 1, 1, 1, 10, 0, 0, 1, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 1, 0, 1);
