-- The currencies as bag items (type 10, subtype = ResourceType: 1 gold, 2 token), under the ids the
-- store and the item sources name (StoreBuyAndSellBox.m_MoneyIDs: 120600001 gold, 120601001 token).
INSERT INTO "Item" VALUES (120600001, 'Item_Name_9001', '', 'Item', 'Gold', 0, '', 10, 1, 4, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "Item" VALUES (120601001, 'Item_Name_9003', '', 'Item', 'Token', 0, '', 10, 2, 4, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 9);
-- The words of the bag, the item tip and the count box (BagItemSolt, EquipItemSolt, ItemStaticInfoScript, BuyAndSellBoxSecondConfirm, GetGoodWayPanelUIScript).
INSERT INTO "Localication" VALUES ('ITEM_EQUIP', 'Equip', 'Equip', 'Equip', 'Equip', 'Equip');
INSERT INTO "Localication" VALUES ('ITEM_SELL', 'Sell', 'Sell', 'Sell', 'Sell', 'Sell');
INSERT INTO "Localication" VALUES ('UI_Place', 'Place', 'Place', 'Place', 'Place', 'Place');
INSERT INTO "Localication" VALUES ('Use', 'Use', 'Use', 'Use', 'Use', 'Use');
INSERT INTO "Localication" VALUES ('Chat_Show', 'Show', 'Show', 'Show', 'Show', 'Show');
INSERT INTO "Localication" VALUES ('ITEM_XIANGQIAN', 'Mount gems', 'Mount gems', 'Mount gems', 'Mount gems', 'Mount gems');
INSERT INTO "Localication" VALUES ('ITEM_XIEXIA', 'Take off', 'Take off', 'Take off', 'Take off', 'Take off');
INSERT INTO "Localication" VALUES ('Shop_ItemSell', 'Sell how many {0}?', 'Sell how many {0}?', 'Sell how many {0}?', 'Sell how many {0}?', 'Sell how many {0}?');
INSERT INTO "Localication" VALUES ('Shop_ItemUse', 'Use how many {0}?', 'Use how many {0}?', 'Use how many {0}?', 'Use how many {0}?', 'Use how many {0}?');
INSERT INTO "Localication" VALUES ('prefabs_88_01', 'OK', 'OK', 'OK', 'OK', 'OK');
INSERT INTO "Localication" VALUES ('prefabs_88_02', 'Cancel', 'Cancel', 'Cancel', 'Cancel', 'Cancel');
INSERT INTO "Localication" VALUES ('prefabs_92_01', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_92_02', 'Sell price', 'Sell price', 'Sell price', 'Sell price', 'Sell price');
INSERT INTO "Localication" VALUES ('prefabs_92_03', 'Class', 'Class', 'Class', 'Class', 'Class');
INSERT INTO "Localication" VALUES ('ITEM_LV_REQUIRE', 'Needs level {0}', 'Needs level {0}', 'Needs level {0}', 'Needs level {0}', 'Needs level {0}');
INSERT INTO "Localication" VALUES ('Job_random', 'Worn by: {0}', 'Worn by: {0}', 'Worn by: {0}', 'Worn by: {0}', 'Worn by: {0}');
INSERT INTO "Localication" VALUES ('AttRandom', 'Random attribute', 'Random attribute', 'Random attribute', 'Random attribute', 'Random attribute');
INSERT INTO "Localication" VALUES ('Tips_001', 'Unknown random attribute', 'Unknown random attribute', 'Unknown random attribute', 'Unknown random attribute', 'Unknown random attribute');
INSERT INTO "Localication" VALUES ('prefabs_44_01', 'Ways to get it', 'Ways to get it', 'Ways to get it', 'Ways to get it', 'Ways to get it');
-- The items' names that no row gave: the currencies, the energy items, the helm, the blade, the sapphire and the hero cards.
INSERT INTO "Localication" VALUES ('Item_Name_9003', 'Tokens', 'Tokens', 'Tokens', 'Tokens', 'Tokens');
INSERT INTO "Localication" VALUES ('Item_Name_9004', 'Energy', 'Energy', 'Energy', 'Energy', 'Energy');
INSERT INTO "Localication" VALUES ('Item_Name_9301', 'Energy', 'Energy', 'Energy', 'Energy', 'Energy');
INSERT INTO "Localication" VALUES ('Item_Name_9002', 'Energy', 'Energy', 'Energy', 'Energy', 'Energy');
INSERT INTO "Localication" VALUES ('Item_Name_9005', 'Energy Potion', 'Energy Potion', 'Energy Potion', 'Energy Potion', 'Energy Potion');
INSERT INTO "Localication" VALUES ('Item_Name_1005', 'Iron Helm', 'Iron Helm', 'Iron Helm', 'Iron Helm', 'Iron Helm');
INSERT INTO "Localication" VALUES ('Item_Name_1006', 'Blade', 'Blade', 'Blade', 'Blade', 'Blade');
INSERT INTO "Localication" VALUES ('Item_Name_3002', 'Sapphire', 'Sapphire', 'Sapphire', 'Sapphire', 'Sapphire');
INSERT INTO "Localication" VALUES ('Item_Name_6001', 'Knight Card', 'Knight Card', 'Knight Card', 'Knight Card', 'Knight Card');
INSERT INTO "Localication" VALUES ('Item_Name_6002', 'Mage Card', 'Mage Card', 'Mage Card', 'Mage Card', 'Mage Card');
