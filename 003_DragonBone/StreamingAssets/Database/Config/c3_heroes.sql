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
INSERT INTO "TalentSkill" VALUES (2, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Name_1', 1, 10, 10, 100, 10, 0, 0, 102, 1, 1, '');
INSERT INTO "TalentSkill" VALUES (3, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Name_1', 1, 10, 10, 100, 10, 0, 0, 103, 5, 1, '');
INSERT INTO "TalentSkill" VALUES (4, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Name_1', 1, 10, 10, 100, 10, 0, 0, 104, 10, 1, '');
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
-- The class the second hero may change to at its top level (Actor 100100002's ClassChange1), and the class book it takes.
INSERT INTO "ActorCommon" VALUES (100100005, 'Hero_Name_2', 'Hero_Desc_2', 1, 'HeroHead', 'Mage', 'HeroInset', 'Mage', 21, 1, 1, 1, 1, 2, 1, '', 1, 0, 100100005, '', '0', 100, '', '', '', 5);
INSERT INTO "Actor" VALUES (100100005, 4002, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 90, 0, 0, 0, 0, 0, 0);
INSERT INTO "Item" VALUES (6101, 'Item_Name_6001', '', 'Item', 'Card', 0, '', 7, 0, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 15);
