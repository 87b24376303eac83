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
-- The words of the blacksmith, the strengthen, evolve and reform tabs, the forge and the gem combine (BlacksmithRolePanelScript, EquipStrengthenLogic, EquipEvolutionLogic, EquipEvolutionHint, EquipReformLogic, EquipForgeEquipListLogic, JewelSynthesisLogic).
INSERT INTO "Localication" VALUES ('prefabs_67_01', 'Pick a piece, then drag a gem from the bag onto an open hole.', 'Pick a piece, then drag a gem from the bag onto an open hole.', 'Pick a piece, then drag a gem from the bag onto an open hole.', 'Pick a piece, then drag a gem from the bag onto an open hole.', 'Pick a piece, then drag a gem from the bag onto an open hole.');
INSERT INTO "Localication" VALUES ('prefabs_67_02', 'Drag a gem from its hole onto the bag to take it out for gold.', 'Drag a gem from its hole onto the bag to take it out for gold.', 'Drag a gem from its hole onto the bag to take it out for gold.', 'Drag a gem from its hole onto the bag to take it out for gold.', 'Drag a gem from its hole onto the bag to take it out for gold.');
INSERT INTO "Localication" VALUES ('prefabs_67_03', 'A piece has up to three holes.', 'A piece has up to three holes.', 'A piece has up to three holes.', 'A piece has up to three holes.', 'A piece has up to three holes.');
INSERT INTO "Localication" VALUES ('prefabs_67_04', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_67_05', 'Level', 'Level', 'Level', 'Level', 'Level');
INSERT INTO "Localication" VALUES ('prefabs_72_01', 'Max level', 'Max level', 'Max level', 'Max level', 'Max level');
INSERT INTO "Localication" VALUES ('prefabs_72_02', 'Cost', 'Cost', 'Cost', 'Cost', 'Cost');
INSERT INTO "Localication" VALUES ('prefabs_72_03', 'Strengthen', 'Strengthen', 'Strengthen', 'Strengthen', 'Strengthen');
INSERT INTO "Localication" VALUES ('prefabs_72_04', 'This piece is at its top strengthening level.', 'This piece is at its top strengthening level.', 'This piece is at its top strengthening level.', 'This piece is at its top strengthening level.', 'This piece is at its top strengthening level.');
INSERT INTO "Localication" VALUES ('Button_Strengthen_Onekey', 'Auto strengthen', 'Auto strengthen', 'Auto strengthen', 'Auto strengthen', 'Auto strengthen');
INSERT INTO "Localication" VALUES ('Button_Strengthen_Cancel', 'Stop', 'Stop', 'Stop', 'Stop', 'Stop');
INSERT INTO "Localication" VALUES ('prefabs_71_01', 'Cost', 'Cost', 'Cost', 'Cost', 'Cost');
INSERT INTO "Localication" VALUES ('prefabs_71_02', 'Becomes', 'Becomes', 'Becomes', 'Becomes', 'Becomes');
INSERT INTO "Localication" VALUES ('prefabs_71_03', 'This piece cannot evolve further.', 'This piece cannot evolve further.', 'This piece cannot evolve further.', 'This piece cannot evolve further.', 'This piece cannot evolve further.');
INSERT INTO "Localication" VALUES ('prefabs_71_04', 'Evolve', 'Evolve', 'Evolve', 'Evolve', 'Evolve');
INSERT INTO "Localication" VALUES ('prefabs_77_01', 'Evolved! Tap to close.', 'Evolved! Tap to close.', 'Evolved! Tap to close.', 'Evolved! Tap to close.', 'Evolved! Tap to close.');
INSERT INTO "Localication" VALUES ('AttributeChange_001', 'Max', 'Max', 'Max', 'Max', 'Max');
INSERT INTO "Localication" VALUES ('AttributeChange_002', 'Cost', 'Cost', 'Cost', 'Cost', 'Cost');
INSERT INTO "Localication" VALUES ('AttributeChange_003', 'Reform stones', 'Reform stones', 'Reform stones', 'Reform stones', 'Reform stones');
INSERT INTO "Localication" VALUES ('AttributeChange_004', 'Tap an attribute to lock it; each lock raises the cost.', 'Tap an attribute to lock it; each lock raises the cost.', 'Tap an attribute to lock it; each lock raises the cost.', 'Tap an attribute to lock it; each lock raises the cost.', 'Tap an attribute to lock it; each lock raises the cost.');
INSERT INTO "Localication" VALUES ('EquipmentCreate_001', 'Level 1', 'Level 1', 'Level 1', 'Level 1', 'Level 1');
INSERT INTO "Localication" VALUES ('EquipmentCreate_002', 'Level 10', 'Level 10', 'Level 10', 'Level 10', 'Level 10');
INSERT INTO "Localication" VALUES ('EquipmentCreate_003', 'Level 20', 'Level 20', 'Level 20', 'Level 20', 'Level 20');
INSERT INTO "Localication" VALUES ('EquipmentCreate_004', 'Level 30', 'Level 30', 'Level 30', 'Level 30', 'Level 30');
INSERT INTO "Localication" VALUES ('EquipmentCreate_005', 'Level 40', 'Level 40', 'Level 40', 'Level 40', 'Level 40');
INSERT INTO "Localication" VALUES ('EquipmentCreate_006', 'Level 50', 'Level 50', 'Level 50', 'Level 50', 'Level 50');
INSERT INTO "Localication" VALUES ('Gem_002', 'Add items to raise the rate', 'Add items to raise the rate', 'Add items to raise the rate', 'Add items to raise the rate', 'Add items to raise the rate');
INSERT INTO "Localication" VALUES ('Gem_003', 'Success rate', 'Success rate', 'Success rate', 'Success rate', 'Success rate');
INSERT INTO "Localication" VALUES ('Button_Combine_Onekey', 'Auto combine', 'Auto combine', 'Auto combine', 'Auto combine', 'Auto combine');
INSERT INTO "Localication" VALUES ('Button_Combine_Cancel', 'Stop', 'Stop', 'Stop', 'Stop', 'Stop');
