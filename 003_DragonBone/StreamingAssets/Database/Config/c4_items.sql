-- Area (c), rows added for the bag, shops, forge, jewels and mine: the store's weapon tab (StoreLogic opens on
-- StoreItemType.Weapon, 4) sells the sword and the armour for gold (120600001).
INSERT INTO "Shop" VALUES (2, 1001, 4, 120600001, 50, 1, '', '', '', '', 0);
INSERT INTO "Shop" VALUES (3, 1002, 4, 120600001, 80, 1, '', '', '', '', 0);
