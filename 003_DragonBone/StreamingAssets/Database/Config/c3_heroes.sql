-- The hero screens: a hero's fragments and how many hire it (HeroExchange keyed by the fragment's id + 319592500,
-- as HeroBagLogic and HeroItemSlot look it up).
INSERT INTO "HeroExchange" VALUES (319596501, 4001, 10, 319499001);
-- The heroes' four talents (ActorCommon.SkillID 2): each gives one of the skills of ActorSkill 2, as the hero panel's
-- attribute tab and skill tab show them; each level adds a point of its attribute (Number and Growing in tenths, as the
-- skill tab's CurrValue/NextValue count them).
INSERT INTO "ActorSkill" VALUES (2, 101, 1, 102, 1, 103, 1, 104, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "SkillMain" VALUES (102, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 100, '0', '0', '0');
INSERT INTO "SkillMain" VALUES (103, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 100, '0', '0', '0');
INSERT INTO "SkillMain" VALUES (104, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 1, 1, 1, 100, '0', '0', '0');
INSERT INTO "TalentSkill" VALUES (2, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 102, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (3, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 103, 5, 1, '');
INSERT INTO "TalentSkill" VALUES (4, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 104, 10, 1, '');
-- The hero shop's skill buttons (HeroInfoItemLogic lists the TalentSkill keys that hold 1408 and the hero's two-digit
-- number): the four skills of ActorSkill 2 for the Knight (14080101-14080104) and the Mage (14080201-14080204).
INSERT INTO "TalentSkill" VALUES (14080101, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 101, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (14080102, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 102, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (14080103, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 103, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (14080104, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 104, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (14080201, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 101, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (14080202, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 102, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (14080203, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 103, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (14080204, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 104, 1, 1, '');
-- The strengthening stone that the equipment's strengthening takes (EquipStrengthenLogic, with gold 120600001): a material
-- (type 7, subtype 10), for which the bag's tip offers no use (BagItemSolt), as PlayDataControllerMG.UseItem pays nothing.
INSERT INTO "Item" VALUES (120606021, 'Item_Name_120606021', '', 'Item', 'Ore', 0, '', 7, 10, 2, 1, 1, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 13);
INSERT INTO "Localication" VALUES ('Item_Name_120606021', 'Strengthening Stone', 'Strengthening Stone', 'Strengthening Stone', 'Strengthening Stone', 'Strengthening Stone');
-- The second hero's own fragments (Actor 100100002 in c_heroes.sql names 4002): ten hire it (HeroReword 319499002).
INSERT INTO "Item" VALUES (4002, 'Item_Name_4002', '', 'Item', 'Soul', 0, '', 7, 2, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 100100002, 0, '', '', 0, 0, 14);
INSERT INTO "Localication" VALUES ('Item_Name_4002', 'Mage Soul', 'Mage Soul', 'Mage Soul', 'Mage Soul', 'Mage Soul');
INSERT INTO "Localication" VALUES ('Hero_Name_2', 'Mage', 'Mage', 'Mage', 'Mage', 'Mage');
INSERT INTO "HeroExchange" VALUES (319596502, 4002, 10, 319499002);
-- The hero shop's "hire this hero?" box (HeroInfoItemLogic.OnEmployBtnClicked): a text box whose first button hires.
INSERT INTO "Message" VALUES (210000005, 1, 3, '', '', 'OK', 'Cancel', 0, 'Msg_HireHero');
INSERT INTO "Localication" VALUES ('Msg_HireHero', 'Hire this hero?', 'Hire this hero?', 'Hire this hero?', 'Hire this hero?', 'Hire this hero?');
-- The heroes' first star (ActorAdvanced keyed 100800000 + hero * 100 + star, as RoleEvolvePanelLogic counts): from star 0
-- at level 1, for five of the hero's fragments; star 0 adds no attributes.
INSERT INTO "ActorAdvanced" VALUES (100800100, 100100001, 1, 4001, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800200, 100100002, 1, 4002, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
-- The second hero's next two stars, as the first hero's (100800101, 100800102), for its own fragments.
INSERT INTO "ActorAdvanced" VALUES (100800201, 100100002, 10, 4002, 10, 0, 0, 1, 1, 1, 1, 10, 5, 100, 0, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800202, 100100002, 20, 4002, 20, 0, 0, 2, 2, 2, 2, 20, 10, 200, 0, 0, 0);
-- The class the second hero may change to at its top level (Actor 100100002's ClassChange1), and the class book it takes.
INSERT INTO "ActorCommon" VALUES (100100005, 'Hero_Name_2', 'Hero_Desc_2', 1, 'HeroHead', 'Mage', 'HeroInset', 'Mage', 21, 22, 1, 1, 1, 2, 1, '', 1, 0, 100100005, '', '0', 100, '', '', '', 5);
INSERT INTO "Actor" VALUES (100100005, 4002, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 90, 0, 0, 0, 0, 0, 0);
INSERT INTO "Item" VALUES (6101, 'Item_Name_6101', '', 'Item', 'Card', 0, '', 7, 0, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 15);
INSERT INTO "Localication" VALUES ('Item_Name_6101', 'Class Book', 'Class Book', 'Class Book', 'Class Book', 'Class Book');
-- The attack and defense panel's three attack kinds (GongFang keyed 600000001 normal, 600000002 piercing, 600000003
-- magic, as AttackDeffendDesc reads them): each does its full damage (100%) to heavy, leather and cloth armour, as the
-- fight applies no type coefficient.
INSERT INTO "GongFang" VALUES (600000001, 100, 100, 100);
INSERT INTO "GongFang" VALUES (600000002, 100, 100, 100);
INSERT INTO "GongFang" VALUES (600000003, 100, 100, 100);
-- Words of the hero panel: its info (level, experience, stars, fight capacity), attributes, attack and defense, skill and
-- talent tab (Talent_Desc_1: a talent's description, filled with its value), quality tab and its combine panel, star tab
-- and the quality and star pop-ups.
INSERT INTO "Localication" VALUES ('prefabs_93_01', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_93_02', 'Evolve', 'Evolve', 'Evolve', 'Evolve', 'Evolve');
INSERT INTO "Localication" VALUES ('prefabs_93_03', 'Strengthen', 'Strengthen', 'Strengthen', 'Strengthen', 'Strengthen');
INSERT INTO "Localication" VALUES ('prefabs_93_04', 'Quality', 'Quality', 'Quality', 'Quality', 'Quality');
INSERT INTO "Localication" VALUES ('prefabs_93_05', 'Skills', 'Skills', 'Skills', 'Skills', 'Skills');
INSERT INTO "Localication" VALUES ('prefabs_93_06', 'Details', 'Details', 'Details', 'Details', 'Details');
INSERT INTO "Localication" VALUES ('prefabs_93_07', 'Exp', 'Exp', 'Exp', 'Exp', 'Exp');
INSERT INTO "Localication" VALUES ('prefabs_93_08', 'Level', 'Level', 'Level', 'Level', 'Level');
INSERT INTO "Localication" VALUES ('prefabs_93_09', 'Star up', 'Star up', 'Star up', 'Star up', 'Star up');
INSERT INTO "Localication" VALUES ('prefabs_90_01', 'Attributes', 'Attributes', 'Attributes', 'Attributes', 'Attributes');
INSERT INTO "Localication" VALUES ('prefabs_87_01', 'Attack and defense', 'Attack and defense', 'Attack and defense', 'Attack and defense', 'Attack and defense');
INSERT INTO "Localication" VALUES ('prefabs_87_02', 'Attack types', 'Attack types', 'Attack types', 'Attack types', 'Attack types');
INSERT INTO "Localication" VALUES ('prefabs_87_03', 'Armor types', 'Armor types', 'Armor types', 'Armor types', 'Armor types');
INSERT INTO "Localication" VALUES ('prefabs_87_04', 'Normal attack', 'Normal attack', 'Normal attack', 'Normal attack', 'Normal attack');
INSERT INTO "Localication" VALUES ('prefabs_87_05', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor');
INSERT INTO "Localication" VALUES ('prefabs_87_06', 'Against leather armor', 'Against leather armor', 'Against leather armor', 'Against leather armor', 'Against leather armor');
INSERT INTO "Localication" VALUES ('prefabs_87_07', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor');
INSERT INTO "Localication" VALUES ('prefabs_87_08', 'Piercing attack', 'Piercing attack', 'Piercing attack', 'Piercing attack', 'Piercing attack');
INSERT INTO "Localication" VALUES ('prefabs_87_09', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor');
INSERT INTO "Localication" VALUES ('prefabs_87_10', 'Against leather armor', 'Against leather armor', 'Against leather armor', 'Against leather armor', 'Against leather armor');
INSERT INTO "Localication" VALUES ('prefabs_87_11', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor');
INSERT INTO "Localication" VALUES ('prefabs_87_12', 'Magic attack', 'Magic attack', 'Magic attack', 'Magic attack', 'Magic attack');
INSERT INTO "Localication" VALUES ('prefabs_87_13', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor', 'Against heavy armor');
INSERT INTO "Localication" VALUES ('prefabs_87_14', 'Against leather armor', 'Against leather armor', 'Against leather armor', 'Against leather armor', 'Against leather armor');
INSERT INTO "Localication" VALUES ('prefabs_87_15', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor', 'Against cloth armor');
INSERT INTO "Localication" VALUES ('Advanced_001', 'Top star reached', 'Top star reached', 'Top star reached', 'Top star reached', 'Top star reached');
INSERT INTO "Localication" VALUES ('GongFang_text_001', 'Normal attack', 'Normal attack', 'Normal attack', 'Normal attack', 'Normal attack');
INSERT INTO "Localication" VALUES ('GongFang_text_002', 'Piercing attack', 'Piercing attack', 'Piercing attack', 'Piercing attack', 'Piercing attack');
INSERT INTO "Localication" VALUES ('GongFang_text_003', 'Magic attack', 'Magic attack', 'Magic attack', 'Magic attack', 'Magic attack');
INSERT INTO "Localication" VALUES ('GongFang_text_004', 'Heavy armor', 'Heavy armor', 'Heavy armor', 'Heavy armor', 'Heavy armor');
INSERT INTO "Localication" VALUES ('GongFang_text_005', 'Leather armor', 'Leather armor', 'Leather armor', 'Leather armor', 'Leather armor');
INSERT INTO "Localication" VALUES ('GongFang_text_006', 'Cloth armor', 'Cloth armor', 'Cloth armor', 'Cloth armor', 'Cloth armor');
INSERT INTO "Localication" VALUES ('UI_Exp', 'Exp', 'Exp', 'Exp', 'Exp', 'Exp');
INSERT INTO "Localication" VALUES ('shuxing_yuliu2', 'Strength', 'Strength', 'Strength', 'Strength', 'Strength');
INSERT INTO "Localication" VALUES ('shuxing_yuliu3', 'Stamina', 'Stamina', 'Stamina', 'Stamina', 'Stamina');
INSERT INTO "Localication" VALUES ('shuxing_yuliu4', 'Dexterity', 'Dexterity', 'Dexterity', 'Dexterity', 'Dexterity');
INSERT INTO "Localication" VALUES ('shuxing_yuliu5', 'Constitution', 'Constitution', 'Constitution', 'Constitution', 'Constitution');
INSERT INTO "Localication" VALUES ('shuxing_shengmingzhi', 'Life', 'Life', 'Life', 'Life', 'Life');
INSERT INTO "Localication" VALUES ('shuxing_gongjili', 'Attack', 'Attack', 'Attack', 'Attack', 'Attack');
INSERT INTO "Localication" VALUES ('shuxing_fangyuli', 'Defense', 'Defense', 'Defense', 'Defense', 'Defense');
INSERT INTO "Localication" VALUES ('shuxing_mingzhong', 'Hit', 'Hit', 'Hit', 'Hit', 'Hit');
INSERT INTO "Localication" VALUES ('shuxing_shanbi', 'Dodge', 'Dodge', 'Dodge', 'Dodge', 'Dodge');
INSERT INTO "Localication" VALUES ('shuxing_baoji', 'Critical', 'Critical', 'Critical', 'Critical', 'Critical');
INSERT INTO "Localication" VALUES ('shuxing_gongjisudu', 'Attack speed', 'Attack speed', 'Attack speed', 'Attack speed', 'Attack speed');
INSERT INTO "Localication" VALUES ('shuxing_yidongsudu', 'Move speed', 'Move speed', 'Move speed', 'Move speed', 'Move speed');
INSERT INTO "Localication" VALUES ('shuxing_huixuesudu', 'Life regen', 'Life regen', 'Life regen', 'Life regen', 'Life regen');
INSERT INTO "Localication" VALUES ('prefabs_94_01', 'Auto upgrade', 'Auto upgrade', 'Auto upgrade', 'Auto upgrade', 'Auto upgrade');
INSERT INTO "Localication" VALUES ('prefabs_94_02', 'Upgrade to top', 'Upgrade to top', 'Upgrade to top', 'Upgrade to top', 'Upgrade to top');
INSERT INTO "Localication" VALUES ('prefabs_94_03', 'Cost:', 'Cost:', 'Cost:', 'Cost:', 'Cost:');
INSERT INTO "Localication" VALUES ('prefabs_94_04', 'A talent cannot pass the hero''s level.', 'A talent cannot pass the hero''s level.', 'A talent cannot pass the hero''s level.', 'A talent cannot pass the hero''s level.', 'A talent cannot pass the hero''s level.');
INSERT INTO "Localication" VALUES ('prefabs_94_05', 'Upgrade', 'Upgrade', 'Upgrade', 'Upgrade', 'Upgrade');
INSERT INTO "Localication" VALUES ('prefabs_94_06', 'Skills', 'Skills', 'Skills', 'Skills', 'Skills');
INSERT INTO "Localication" VALUES ('prefabs_94_07', 'Talents', 'Talents', 'Talents', 'Talents', 'Talents');
INSERT INTO "Localication" VALUES ('Button_SkillUp_Onekey', 'Auto upgrade', 'Auto upgrade', 'Auto upgrade', 'Auto upgrade', 'Auto upgrade');
INSERT INTO "Localication" VALUES ('Button_SkillUp_Cancel', 'Stop', 'Stop', 'Stop', 'Stop', 'Stop');
INSERT INTO "Localication" VALUES ('Talent_Skilldes_01', 'Opened by {0}.', 'Opened by {0}.', 'Opened by {0}.', 'Opened by {0}.', 'Opened by {0}.');
INSERT INTO "Localication" VALUES ('Talent_Skilldes_02', '{0} level {1} opens it.', '{0} level {1} opens it.', '{0} level {1} opens it.', '{0} level {1} opens it.', '{0} level {1} opens it.');
INSERT INTO "Localication" VALUES ('Talent_Desc_1', 'Adds {0} attack.', 'Adds {0} attack.', 'Adds {0} attack.', 'Adds {0} attack.', 'Adds {0} attack.');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_01', 'Quality', 'Quality', 'Quality', 'Quality', 'Quality');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_02', 'Attack: ', 'Attack: ', 'Attack: ', 'Attack: ', 'Attack: ');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_03', 'Defense: ', 'Defense: ', 'Defense: ', 'Defense: ', 'Defense: ');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_04', 'Life: ', 'Life: ', 'Life: ', 'Life: ', 'Life: ');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_05', 'Needs:', 'Needs:', 'Needs:', 'Needs:', 'Needs:');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_06', 'Advance', 'Advance', 'Advance', 'Advance', 'Advance');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_07', 'Needs hero level {0}', 'Needs hero level {0}', 'Needs hero level {0}', 'Needs hero level {0}', 'Needs hero level {0}');
INSERT INTO "Localication" VALUES ('prefabs_Advanced_08', 'This hero is at its top quality.', 'This hero is at its top quality.', 'This hero is at its top quality.', 'This hero is at its top quality.', 'This hero is at its top quality.');
INSERT INTO "Localication" VALUES ('prefabs_Combine_01', 'Combine items', 'Combine items', 'Combine items', 'Combine items', 'Combine items');
INSERT INTO "Localication" VALUES ('prefabs_Combine_03', 'Needs corps level {0}', 'Needs corps level {0}', 'Needs corps level {0}', 'Needs corps level {0}', 'Needs corps level {0}');
INSERT INTO "Localication" VALUES ('prefabs_Combine_04', 'Cost:', 'Cost:', 'Cost:', 'Cost:', 'Cost:');
INSERT INTO "Localication" VALUES ('prefabs_Combine_07', 'Tap an item to see its recipe.', 'Tap an item to see its recipe.', 'Tap an item to see its recipe.', 'Tap an item to see its recipe.', 'Tap an item to see its recipe.');
INSERT INTO "Localication" VALUES ('prefabs_91_01', 'Feed souls to raise the hero''s quality.', 'Feed souls to raise the hero''s quality.', 'Feed souls to raise the hero''s quality.', 'Feed souls to raise the hero''s quality.', 'Feed souls to raise the hero''s quality.');
INSERT INTO "Localication" VALUES ('prefabs_91_02', 'Souls:', 'Souls:', 'Souls:', 'Souls:', 'Souls:');
INSERT INTO "Localication" VALUES ('prefabs_91_03', 'Exp', 'Exp', 'Exp', 'Exp', 'Exp');
INSERT INTO "Localication" VALUES ('prefabs_91_04', 'Total exp:', 'Total exp:', 'Total exp:', 'Total exp:', 'Total exp:');
INSERT INTO "Localication" VALUES ('prefabs_91_05', 'Feed', 'Feed', 'Feed', 'Feed', 'Feed');
INSERT INTO "Localication" VALUES ('prefabs_91_06', 'Top quality reached', 'Top quality reached', 'Top quality reached', 'Top quality reached', 'Top quality reached');
INSERT INTO "Localication" VALUES ('prefabs_97_01', 'Life', 'Life', 'Life', 'Life', 'Life');
INSERT INTO "Localication" VALUES ('prefabs_97_02', 'Attack', 'Attack', 'Attack', 'Attack', 'Attack');
INSERT INTO "Localication" VALUES ('prefabs_97_03', 'Defense', 'Defense', 'Defense', 'Defense', 'Defense');
INSERT INTO "Localication" VALUES ('TalentSkillopen_06', 'New talent: ', 'New talent: ', 'New talent: ', 'New talent: ', 'New talent: ');
INSERT INTO "Localication" VALUES ('ActorAdvanced_jinjie', 'Advance', 'Advance', 'Advance', 'Advance', 'Advance');
INSERT INTO "Localication" VALUES ('ActorAdvanced_shengxing', 'Star up', 'Star up', 'Star up', 'Star up', 'Star up');
INSERT INTO "Localication" VALUES ('prefabs_95_01', 'Life', 'Life', 'Life', 'Life', 'Life');
INSERT INTO "Localication" VALUES ('prefabs_95_02', 'Attack', 'Attack', 'Attack', 'Attack', 'Attack');
INSERT INTO "Localication" VALUES ('prefabs_95_03', 'Defense', 'Defense', 'Defense', 'Defense', 'Defense');
