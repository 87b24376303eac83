-- Rows for the forge and the jewels: five pieces of quality 1 weigh 5 (EquipSynthesisLogic), whose
-- Equip row makes a piece of quality 2 for 50 gold; a helm with two holes and a sapphire that fits any equipment.
INSERT INTO "Equip" VALUES (230000005, 0, 100, 0, 0, 50);
INSERT INTO "Item" VALUES (1005, 'Item_Name_1005', '', 'Item', 'Helm', 0, '1', 2, 0, 0, 1, 1, 0, 10, 0, 0, 4, 10, 0, 0, 0, 0, 1, 1, 0, 0, 0, '', '', 0, 0, 5);
INSERT INTO "Item" VALUES (1006, 'Item_Name_1006', '', 'Item', 'Blade', 0, '1', 1, 0, 0, 1, 2, 0, 20, 0, 0, 3, 40, 0, 0, 0, 0, 1, 0, 0, 0, 0, '', '', 0, 0, 6);
INSERT INTO "Item" VALUES (3002, 'Item_Name_3002', '', 'Item', 'Sapphire', 0, '', 6, 0, 1, 1, 2, 0, 5, 1, 0, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, '1,2,3,4,5', '', 0, 0, 7);
-- The question before a gem is taken out of its hole for its price (JewelMountingLogic.OnGemRemove).
INSERT INTO "Message" VALUES (210000014, 1, 3, '', '', 'OK', 'Cancel', 0, 'Msg_GemRemove');
-- A quality-1 piece of levels 0-9 breaks into two ores (EquipBreakDownLogic's row (3500 + quality) * 100000 + tier).
INSERT INTO "Equipmentbreakdown" VALUES (350100001, 1, 2001, 2, 0, 0, 0, 0);
-- The gem combine of the blacksmith's bag (BagItemSolt's gem tip, CP_MAKEFULL_GEM): three rubies make a ruby of the next
-- level (Gem row 1) for 10 gold each time; the warning that says what was made.
INSERT INTO "Item" VALUES (3003, 'Item_Name_3003', '', 'Item', 'Ruby', 0, '', 6, 0, 1, 2, 3, 0, 15, 1, 0, 1, 15, 0, 0, 0, 0, 0, 0, 0, 0, 0, '1,2,3,4,5', '', 0, 0, 5);
INSERT INTO "Localication" VALUES ('Item_Name_3003', 'Great Ruby', 'Great Ruby', 'Great Ruby', 'Great Ruby', 'Great Ruby');
INSERT INTO "Localication" VALUES ('message_error_00010', 'Made {0} {1}.', 'Made {0} {1}.', 'Made {0} {1}.', 'Made {0} {1}.', 'Made {0} {1}.');
INSERT INTO "Message" VALUES (210100010, 2, 0, '', '', '', '', 0, '{0}');
INSERT INTO "Localication" VALUES ('Button_Gem_Combine', 'Combine', 'Combine', 'Combine', 'Combine', 'Combine');
