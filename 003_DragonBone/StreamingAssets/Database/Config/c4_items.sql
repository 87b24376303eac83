-- Rows added for the bag, shops, forge, jewels and mine: the store's weapon tab (StoreLogic opens on
-- StoreItemType.Weapon, 4) sells the sword and the armour for gold (120600001).
INSERT INTO "Shop" VALUES (2, 1001, 4, 120600001, 50, 1, '', '', '', '', 0);
INSERT INTO "Shop" VALUES (3, 1002, 4, 120600001, 80, 1, '', '', '', '', 0);
-- Its consumables tab (StoreItemType.Consume, 2): the strengthening stone and the experience potion, which a new role has
-- none of, for gold.
INSERT INTO "Shop" VALUES (4, 120606021, 2, 120600001, 10, 1, '', '', '', '', 0);
INSERT INTO "Shop" VALUES (5, 120604005, 2, 120600001, 20, 1, '', '', '', '', 0);
-- The mine (AbyssMineLogic reads rows 250000001 and 250000007): a copper dig costs 20 gold and adds 10 to the
-- progress, a gold dig 20 tokens for 30; both find what ItemDrop row 2 drops (a ruby).
INSERT INTO "Mine" VALUES (250000001, 120600001, 20, 10, 2);
INSERT INTO "Mine" VALUES (250000007, 120601001, 20, 30, 2);
INSERT INTO "ItemDrop" VALUES (2, 0, 1, 3001, 1, 1, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
-- A hero head icon (HeadType 1) that the start hero (100100001) unlocks from quality 1.
INSERT INTO "MercenaryHead" VALUES (3, 1, 'HeroHead', 'Knight', 1, 1, 100100001, 1, 0);
-- The gold digging (DigGoldPanelUIScript): a day's tries cost tokens (DigGold keyed 530000001 + the tries so far today),
-- each giving the corps level's DigGoldBase in gold (MercenaryExp of that level); the boxes it shows.
INSERT INTO "DigGold" VALUES (530000001, 1, 120601001, 10);
INSERT INTO "DigGold" VALUES (530000002, 2, 120601001, 20);
INSERT INTO "DigGold" VALUES (530000003, 3, 120601001, 40);
INSERT INTO "MercenaryExp" VALUES (1, 1, 100, 500);
INSERT INTO "Message" VALUES (210000020, 1, 3, '', '', 'OK', 'Cancel', 0, 'Not enough tokens. Get more?');
INSERT INTO "Message" VALUES (210100097, 2, 0, '', '', '', '', 0, 'Dug {0} gold.');
INSERT INTO "Message" VALUES (210000050, 1, 3, '', '', 'OK', 'Cancel', 0, 'Sell {0}?');
INSERT INTO "Message" VALUES (210000061, 1, 3, '', '', 'OK', 'Cancel', 0, 'Sell {0} with the gems in it?');
-- The combine panel (HeroAdvancedCombinePanelLogic, opened by a lacking ore in the quality or evolve tab, as the ore's
-- CombineId names ItemCombine row 2): three ore shards and 10 gold make an ore; the shards are sold in the store's
-- consumables tab.
INSERT INTO "Item" VALUES (2002, 'Item_Name_2002', '', 'Item', 'Ore', 0, '', 7, 0, 2, 1, 1, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 3);
INSERT INTO "Localication" VALUES ('Item_Name_2002', 'Ore Shard', 'Ore Shard', 'Ore Shard', 'Ore Shard', 'Ore Shard');
INSERT INTO "ItemCombine" VALUES (2, 2001, 2002, 3, 0, 0, 0, 0, 10, 1);
INSERT INTO "Shop" VALUES (6, 2002, 2, 120600001, 5, 1, '', '', '', '', 0);
INSERT INTO "Localication" VALUES ('prefabs_Combine_05', 'Combine', 'Combine', 'Combine', 'Combine', 'Combine');
INSERT INTO "Localication" VALUES ('prefabs_Combine_06', 'Combine all', 'Combine all', 'Combine all', 'Combine all', 'Combine all');
-- The item tip's kind line (ItemStaticInfoScript reads Setting "Itemtongyong" + type + subtype, a Localication key).
INSERT INTO "Setting" VALUES ('Itemtongyong60', 'Item_Kind_Gem');
INSERT INTO "Setting" VALUES ('Itemtongyong70', 'Item_Kind_Material');
INSERT INTO "Setting" VALUES ('Itemtongyong71', 'Item_Kind_Material');
INSERT INTO "Setting" VALUES ('Itemtongyong710', 'Item_Kind_Material');
INSERT INTO "Setting" VALUES ('Itemtongyong72', 'Item_Kind_Soul');
INSERT INTO "Setting" VALUES ('Itemtongyong73', 'Item_Kind_Potion');
INSERT INTO "Setting" VALUES ('Itemtongyong78', 'Item_Kind_Potion');
INSERT INTO "Localication" VALUES ('Item_Kind_Gem', 'Gem', 'Gem', 'Gem', 'Gem', 'Gem');
INSERT INTO "Localication" VALUES ('Item_Kind_Material', 'Material', 'Material', 'Material', 'Material', 'Material');
INSERT INTO "Localication" VALUES ('Item_Kind_Soul', 'Soul', 'Soul', 'Soul', 'Soul', 'Soul');
INSERT INTO "Localication" VALUES ('Item_Kind_Potion', 'Potion', 'Potion', 'Potion', 'Potion', 'Potion');
-- A gem dropped on a hole that the chosen piece does not open (JewelMountingLogic.OnGemMount, a disabled hole).
INSERT INTO "Message" VALUES (210100110, 2, 0, '', '', '', '', 0, 'This piece has no hole here.');
-- The question before a gem is taken out (Message 210000014's text, a Localication key), its price in gold.
INSERT INTO "Localication" VALUES ('Msg_GemRemove', 'Take the gem out for {0} gold?', 'Take the gem out for {0} gold?', 'Take the gem out for {0} gold?', 'Take the gem out for {0} gold?', 'Take the gem out for {0} gold?');
-- The store's wallet (StoreLogic.m_MoneyIDs, StoreBuyAndSellBox.m_MoneyIDs) beside gold, token and the holy fire: the badge
-- (slot 0, whose count is the trial ground's score), a currency of no ResourceType (subtype 0), and the ancient coins and rune
-- stones (slots 1 and 2), counted from the bag as the ore that their 120606 neighbours are.
INSERT INTO "Item" VALUES (120603002, 'Item_Name_120603002', '', 'Item', 'Gold', 0, '', 10, 0, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "Item" VALUES (120606005, 'Item_Name_120606005', '', 'Item', 'Ore', 0, '', 7, 0, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 3);
INSERT INTO "Item" VALUES (120606006, 'Item_Name_120606006', '', 'Item', 'Ore', 0, '', 7, 0, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 3);
INSERT INTO "Localication" VALUES ('Item_Name_120603002', 'Badges', 'Badges', 'Badges', 'Badges', 'Badges');
INSERT INTO "Localication" VALUES ('Item_Name_120606005', 'Ancient coins', 'Ancient coins', 'Ancient coins', 'Ancient coins', 'Ancient coins');
INSERT INTO "Localication" VALUES ('Item_Name_120606006', 'Rune stones', 'Rune stones', 'Rune stones', 'Rune stones', 'Rune stones');
-- The kind line of a weapon (type 1), a helm (type 2) and an armour (type 3), of gold, of tokens and of the ladder's honour
-- (type 10, subtypes 1, 2 and 5), as the star rewards', the sign-in's, the bag's and the ladder's tips show them.
INSERT INTO "Setting" VALUES ('Itemtongyong10', 'Item_Kind_Weapon');
INSERT INTO "Setting" VALUES ('Itemtongyong20', 'Item_Kind_Helm');
INSERT INTO "Setting" VALUES ('Itemtongyong30', 'Item_Kind_Armor');
INSERT INTO "Setting" VALUES ('Itemtongyong101', 'Item_Kind_Currency');
INSERT INTO "Setting" VALUES ('Itemtongyong102', 'Item_Kind_Currency');
INSERT INTO "Setting" VALUES ('Itemtongyong105', 'Item_Kind_Currency');
INSERT INTO "Localication" VALUES ('Item_Kind_Weapon', 'Weapon', 'Weapon', 'Weapon', 'Weapon', 'Weapon');
INSERT INTO "Localication" VALUES ('Item_Kind_Helm', 'Helm', 'Helm', 'Helm', 'Helm', 'Helm');
INSERT INTO "Localication" VALUES ('Item_Kind_Armor', 'Armor', 'Armor', 'Armor', 'Armor', 'Armor');
INSERT INTO "Localication" VALUES ('Item_Kind_Currency', 'Currency', 'Currency', 'Currency', 'Currency', 'Currency');
-- The words of the shops: the store, the mystery shop, the shops' tabs and the junk sale (StoreLogic, StoreItemSolt, MainStorePanelLogic, MysteryStorePanelLogic, MysteryStoreItemSlot, GarbageSellPanelLogic).
INSERT INTO "Localication" VALUES ('Button_Shop_Buy', 'Buy', 'Buy', 'Buy', 'Buy', 'Buy');
INSERT INTO "Localication" VALUES ('Shop_ItemBuy', 'Buy how many {0}?', 'Buy how many {0}?', 'Buy how many {0}?', 'Buy how many {0}?', 'Buy how many {0}?');
INSERT INTO "Localication" VALUES ('prefabs_66_10', 'Mystery Shop', 'Mystery Shop', 'Mystery Shop', 'Mystery Shop', 'Mystery Shop');
INSERT INTO "Localication" VALUES ('ItemJump_0115', 'Store', 'Store', 'Store', 'Store', 'Store');
INSERT INTO "Localication" VALUES ('ItemJump_0116', 'Arcade Store', 'Arcade Store', 'Arcade Store', 'Arcade Store', 'Arcade Store');
INSERT INTO "Localication" VALUES ('ItemJump_0117', 'Challenge Store', 'Challenge Store', 'Challenge Store', 'Challenge Store', 'Challenge Store');
INSERT INTO "Localication" VALUES ('ItemJump_0120', 'Expedition Store', 'Expedition Store', 'Expedition Store', 'Expedition Store', 'Expedition Store');
INSERT INTO "Localication" VALUES ('prefabs_19_01', 'Buy', 'Buy', 'Buy', 'Buy', 'Buy');
INSERT INTO "Localication" VALUES ('prefabs_19_02', 'Bought', 'Bought', 'Bought', 'Bought', 'Bought');
INSERT INTO "Localication" VALUES ('prefabs_104_01', 'Refresh', 'Refresh', 'Refresh', 'Refresh', 'Refresh');
INSERT INTO "Localication" VALUES ('MysteryShop_002', 'Refresh: {0} tokens', 'Refresh: {0} tokens', 'Refresh: {0} tokens', 'Refresh: {0} tokens', 'Refresh: {0} tokens');
INSERT INTO "Localication" VALUES ('Shop_001', 'Souls', 'Souls', 'Souls', 'Souls', 'Souls');
INSERT INTO "Localication" VALUES ('Shop_002', 'Equipment', 'Equipment', 'Equipment', 'Equipment', 'Equipment');
INSERT INTO "Localication" VALUES ('Shop_003', 'Materials', 'Materials', 'Materials', 'Materials', 'Materials');
INSERT INTO "Localication" VALUES ('Shop_004', 'Gems', 'Gems', 'Gems', 'Gems', 'Gems');
INSERT INTO "Localication" VALUES ('Shop_005', 'Others', 'Others', 'Others', 'Others', 'Others');
INSERT INTO "Localication" VALUES ('Shop_006', 'Sell junk', 'Sell junk', 'Sell junk', 'Sell junk', 'Sell junk');
INSERT INTO "Localication" VALUES ('Shop_007', 'Sells for', 'Sells for', 'Sells for', 'Sells for', 'Sells for');
INSERT INTO "Localication" VALUES ('Shop_008', 'Sell all', 'Sell all', 'Sell all', 'Sell all', 'Sell all');
