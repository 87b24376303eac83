-- The currencies as bag items (type 10, subtype = ResourceType: 1 gold, 2 token), under the ids the
-- store and the item sources name (StoreBuyAndSellBox.m_MoneyIDs: 120600001 gold, 120601001 token).
INSERT INTO "Item" VALUES (120600001, 'Item_Name_9001', '', 'Item', 'Gold', 0, '', 10, 1, 4, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "Item" VALUES (120601001, 'Item_Name_9003', '', 'Item', 'Token', 0, '', 10, 2, 4, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 9);
