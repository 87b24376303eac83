-- The hero screens (second part): a sword that the bag's equipment tab (PackType 0) lists and the start hero
-- wears (weapon, subtype 0: the actor's WeaponEquip2), its tip showing its attack (AllAttributeType 3).
INSERT INTO "Item" VALUES (1003, 'Item_Name_1001', '', 'Item', 'Sword', 0, '1', 1, 0, 0, 1, 1, 0, 10, 0, 0, 3, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 1, 0, 1);
-- The sword's evolution (EquitEvolve: the tab finds it under 330000000 + the piece's id, its success popup under
-- 450000000 + the id's last six digits): two ores and ten gold make the sharper sword 1004, of quality 2, whose two random
-- attributes the reform tab rerolls in EquipValue 1's ranges.
INSERT INTO "Item" VALUES (1004, 'Item_Name_1001', '', 'Item', 'Sword', 0, '1', 1, 0, 0, 1, 2, 0, 20, 0, 0, 3, 60, 0, 2, 0, 1, 0, 0, 0, 0, 0, '', '', 1, 0, 1);
INSERT INTO "EquitEvolve" VALUES (330001003, 1003, 1004, 2001, 2, 120600001, 10, 0, 0);
INSERT INTO "EquitEvolve" VALUES (450001003, 1003, 1004, 2001, 2, 120600001, 10, 0, 0);
-- The reform stone that the reform tab pays with (EquipReformLogic: 120606007).
INSERT INTO "Item" VALUES (120606007, 'Item_Name_2001', '', 'Item', 'Ore', 0, '', 7, 0, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 3);
-- The names of the attributes that the swords give (Setting "Shuxing" + AllAttributeType: 3 attack, 4 defense, 5 life),
-- as the item tip and the reform tab look them up.
INSERT INTO "Setting" VALUES ('Shuxing3', 'Shuxing_1');
INSERT INTO "Setting" VALUES ('Shuxing4', 'Shuxing_2');
INSERT INTO "Setting" VALUES ('Shuxing5', 'Shuxing_5');
INSERT INTO "Localication" VALUES ('Shuxing_5', 'Life', 'Life', 'Life', 'Life', 'Life');
-- The reform tab's message when the reform stones are too few (EquipReformLogic: 210100036).
INSERT INTO "Message" VALUES (210100036, 1, 1, '', '', 'OK', '', 0, 'Msg_NoReformStone');
-- The talent and strengthen tabs' messages at the hero's level (RoleSkillInforLogic: 210100059, EquipStrengthenLogic: 210100088).
INSERT INTO "Message" VALUES (210100059, 2, 0, '', '', '', '', 0, 'A talent cannot pass the hero''s level.');
INSERT INTO "Message" VALUES (210100088, 2, 0, '', '', '', '', 0, 'Equipment cannot be strengthened past the hero''s level.');
-- The line-up's message when its last hero is tapped out (HeroAvatarSlot: SystemMessageId.BATTLE_SELECT_HERO_ATLEAST).
INSERT INTO "Message" VALUES (3, 2, 0, '', '', '', '', 0, 'A line-up needs at least one hero.');
INSERT INTO "Localication" VALUES ('Msg_NoReformStone', 'Not enough reform stones', 'Not enough reform stones', 'Not enough reform stones', 'Not enough reform stones', 'Not enough reform stones');
