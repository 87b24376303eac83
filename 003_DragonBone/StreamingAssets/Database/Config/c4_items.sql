-- Area (c), rows added for the bag, shops, forge, jewels and mine: the store's weapon tab (StoreLogic opens on
-- StoreItemType.Weapon, 4) sells the sword and the armour for gold (120600001).
INSERT INTO "Shop" VALUES (2, 1001, 4, 120600001, 50, 1, '', '', '', '', 0);
INSERT INTO "Shop" VALUES (3, 1002, 4, 120600001, 80, 1, '', '', '', '', 0);
-- The mine (AbyssMineLogic reads rows 250000001 and 250000007): a copper dig costs 20 gold and adds 10 to the
-- progress, a gold dig 20 tokens for 30; both find what ItemDrop row 2 drops (a ruby).
INSERT INTO "Mine" VALUES (250000001, 120600001, 20, 10, 2);
INSERT INTO "Mine" VALUES (250000007, 120601001, 20, 30, 2);
INSERT INTO "ItemDrop" VALUES (2, 0, 1, 3001, 1, 1, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
-- A hero head icon (HeadType 1) that the start hero (100100001) unlocks from quality 1.
INSERT INTO "MercenaryHead" VALUES (3, 1, 'HeroHead', 'Knight', 1, 1, 100100001, 1, 0);
