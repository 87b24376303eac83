-- Area (c): the currencies as bag items (type 10, subtype = ResourceType: 1 gold, 2 token), under the ids the
-- store and the item sources name (StoreBuyAndSellBox.m_MoneyIDs: 120600001 gold, 120601001 token).
INSERT INTO "Item" VALUES (120600001, 'Item_Name_9002', '', 'Item', 'Gold', 0, '', 10, 1, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "Item" VALUES (120601001, 'Item_Name_9003', '', 'Item', 'Token', 0, '', 10, 2, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 9);
-- Overlay is the stackable flag the bag code tests (_overlay == 1), not a stack size: materials, gems, fragments
-- and potions stack, the equipment does not.
UPDATE "Item" SET "Overlay" = 1 WHERE "ID" IN (2001, 3001, 4001, 5001);
UPDATE "Item" SET "Overlay" = 0 WHERE "ID" IN (1001, 1002);
-- The weapon adds attack and the armour defence (AllAttributeType 3 ATK, 4 DEF).
UPDATE "Item" SET "BasicAttribute" = 3 WHERE "ID" = 1001;
UPDATE "Item" SET "BasicAttribute" = 4 WHERE "ID" = 1002;
