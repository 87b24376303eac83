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
-- Words of the line-up editor (EditRoleQueue), the fight capacity panel and the final skills panel.
INSERT INTO "Localication" VALUES ('prefabs_89_01', 'All', 'All', 'All', 'All', 'All');
INSERT INTO "Localication" VALUES ('prefabs_89_02', 'Support', 'Support', 'Support', 'Support', 'Support');
INSERT INTO "Localication" VALUES ('prefabs_89_03', 'Damage', 'Damage', 'Damage', 'Damage', 'Damage');
INSERT INTO "Localication" VALUES ('prefabs_89_04', 'Tank', 'Tank', 'Tank', 'Tank', 'Tank');
INSERT INTO "Localication" VALUES ('prefabs_89_05', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_89_06', 'Final skill', 'Final skill', 'Final skill', 'Final skill', 'Final skill');
INSERT INTO "Localication" VALUES ('prefabs_89_07', 'Start', 'Start', 'Start', 'Start', 'Start');
INSERT INTO "Localication" VALUES ('prefabs_06_02', 'Reset', 'Reset', 'Reset', 'Reset', 'Reset');
INSERT INTO "Localication" VALUES ('prefabs_103_01', 'Talent level cap: ', 'Talent level cap: ', 'Talent level cap: ', 'Talent level cap: ', 'Talent level cap: ');
INSERT INTO "Localication" VALUES ('prefabs_103_02', 'Hero level cap: ', 'Hero level cap: ', 'Hero level cap: ', 'Hero level cap: ', 'Hero level cap: ');
INSERT INTO "Localication" VALUES ('prefabs_103_03', 'Strengthening cap: ', 'Strengthening cap: ', 'Strengthening cap: ', 'Strengthening cap: ', 'Strengthening cap: ');
INSERT INTO "Localication" VALUES ('prefabs_103_04', 'Add stars to heroes', 'Add stars to heroes', 'Add stars to heroes', 'Add stars to heroes', 'Add stars to heroes');
INSERT INTO "Localication" VALUES ('prefabs_103_05', 'Evolve equipment', 'Evolve equipment', 'Evolve equipment', 'Evolve equipment', 'Evolve equipment');
INSERT INTO "Localication" VALUES ('prefabs_103_06', 'Raise your fight capacity', 'Raise your fight capacity', 'Raise your fight capacity', 'Raise your fight capacity', 'Raise your fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_103_07', 'Go', 'Go', 'Go', 'Go', 'Go');
INSERT INTO "Localication" VALUES ('prefabs_41_01', 'Final skills', 'Final skills', 'Final skills', 'Final skills', 'Final skills');
INSERT INTO "Localication" VALUES ('prefabs_41_02', 'Next level', 'Next level', 'Next level', 'Next level', 'Next level');
INSERT INTO "Localication" VALUES ('prefabs_41_03', 'Effect', 'Effect', 'Effect', 'Effect', 'Effect');
INSERT INTO "Localication" VALUES ('prefabs_41_04', 'Equip', 'Equip', 'Equip', 'Equip', 'Equip');
INSERT INTO "Localication" VALUES ('prefabs_41_05', 'Level up', 'Level up', 'Level up', 'Level up', 'Level up');
INSERT INTO "Localication" VALUES ('Realskill_001', 'Needs ', 'Needs ', 'Needs ', 'Needs ', 'Needs ');
INSERT INTO "Localication" VALUES ('Realskill_002', 'corps level {0}', 'corps level {0}', 'corps level {0}', 'corps level {0}', 'corps level {0}');
INSERT INTO "Localication" VALUES ('Realskill_003', 'corps level {0}', 'corps level {0}', 'corps level {0}', 'corps level {0}', 'corps level {0}');
-- The fight capacity's change line (MsgFightChangedScript puts the change after it).
INSERT INTO "Localication" VALUES ('prefabs_79_01', 'Fight capacity ', 'Fight capacity ', 'Fight capacity ', 'Fight capacity ', 'Fight capacity ');
