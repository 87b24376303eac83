-- The first battle: the tutorial level that TutorialExperienceGuide.PrepareLevelData enters (level
-- 130010008, layout Resources/Level/Xml/130010008), its four heroes as the guide builds them (ActorCommon, Actor, their
-- active skills and weapons) and the boss its guide makes cast skill 140036004. Placeholders: the heroes wear the
-- Knight, the monsters the Goblin (AvatarEquipment 1 and 2); the weapons put no part on them ('0').
INSERT INTO "level" VALUES (130010008, 'Level_Name_1', 'Battle', 1, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 4, 0, 0, 0, '', '', '', '', 0, 0);
-- The heroes' AI (row 2): the guide's auto fight (IsAutoMode) sends them at the nearest enemy (RoleRefreshHatred reads a
-- DefenseRange); out of it, once the guide hands them back, they take on an enemy within 300 (DefenseRange2).
INSERT INTO "MonsterAi" VALUES (2, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, '', 0, 0, 0, 0, 0, '', '', 0, 1000, 300);
INSERT INTO "ActorCommon" VALUES (100100022, 'Hero_Name_1', 'Hero_Desc_1', 0, 'HeroHead', 'Knight', 'HeroInset', 'Knight', 20, 20, 1, 1, 1, 1, 2, '', 1, 0, 0, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100100025, 'Hero_Name_1', 'Hero_Desc_1', 0, 'HeroHead', 'Knight', 'HeroInset', 'Knight', 20, 20, 1, 1, 1, 1, 2, '', 1, 0, 0, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100100016, 'Hero_Name_1', 'Hero_Desc_1', 0, 'HeroHead', 'Knight', 'HeroInset', 'Knight', 20, 20, 1, 1, 1, 1, 2, '', 1, 0, 0, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100100028, 'Hero_Name_1', 'Hero_Desc_1', 0, 'HeroHead', 'Knight', 'HeroInset', 'Knight', 20, 20, 1, 1, 1, 1, 2, '', 1, 0, 0, '', '0', 100, '', '', '', 5);
-- The boss (ActorCommon.Type 1), in the skeleton the guide preloads as m36_akasi: the guide pauses its skill's clip.
INSERT INTO "ActorCommon" VALUES (100200036, 'Monster_Name_1', 'Monster_Name_1', 1, 'MonsterHead', 'Goblin', '', '', 20, 1, 2, 3, 3, 0, 1, '', 1, 0, 0, '', '0', 0, '', '', '', 0);
-- It stands the guide's steps: attributes 3 (attack 60, defence 100, health 8000).
INSERT INTO "ActorAttribute" VALUES (3, 5, 5, 5, 5, 60, 100, 8000, 0, 80, 200, 0, 90, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "AvatarEquipment" VALUES (3, 'm36_akasi', 'm36_akasi', 'm36_akasi', 60, 120);
-- The goblins of its level (AreaTrigger.xml) stand the guide's auto fights: the first (monster 39, attributes 4) lives
-- through the fight before the first guided skill and falls in the one after it, its guards (40-43, the boss's
-- attributes) until the guide hands the heroes back, so each of their deaths moves the guide on a step.
INSERT INTO "ActorCommon" VALUES (100200037, 'Monster_Name_1', 'Monster_Name_1', 2, 'MonsterHead', 'Goblin', '', '', 20, 1, 1, 2, 4, 0, 1, '', 1, 0, 0, '', '0', 0, '', '', '', 0);
INSERT INTO "ActorCommon" VALUES (100200038, 'Monster_Name_1', 'Monster_Name_1', 2, 'MonsterHead', 'Goblin', '', '', 20, 1, 1, 2, 3, 0, 1, '', 1, 0, 0, '', '0', 0, '', '', '', 0);
INSERT INTO "ActorAttribute" VALUES (4, 5, 5, 5, 5, 40, 20, 3000, 0, 80, 200, 0, 90, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100200037, 0, '', '', '', '', '', '', 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100200038, 0, '', '', '', '', '', '', 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100100022, 4001, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 60, 0, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100100025, 4001, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 60, 0, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100100016, 4001, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 60, 0, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100100028, 4001, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 60, 0, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100200036, 0, '', '', '', '', '', '', 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0);
-- The guided skills: plain active skills (SkillType 10) on ActiveSkill 102 (its clips are among those whose end the
-- actor's view reports, ActorViewFunc), which plays no effects (EffectMG reads
-- its effect lists as ids, '0' for none). They strike their target for half the caster's attack (Lua rows 1 and
-- 5); 140072001 strikes all the enemies within reach of its target (row 4); 140024072 heals an ally (Target 2, row 3;
-- ActiveSkill 103 selects an ally).
INSERT INTO "ActiveSkill" VALUES (102, 'skills1', '0', 'skills2', 0, '0', 0, 0, '0', 0, 0, '0', 0, 'behit', 1, 3000);
INSERT INTO "ActiveSkill" VALUES (103, 'skills1', '0', 'skills2', 0, '0', 0, 0, '0', 0, 0, '0', 0, 'behit', 2, 3000);
INSERT INTO "SkillMain" VALUES (140066014, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 10, 102, 1, 1, '5', '0', '0');
INSERT INTO "SkillMain" VALUES (140024072, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 10, 103, 2, 1, '3', '0', '0');
INSERT INTO "SkillMain" VALUES (140061001, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 10, 102, 1, 1, '5', '0', '0');
INSERT INTO "SkillMain" VALUES (140072001, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 10, 102, 1, 4, '5', '0', '0');
INSERT INTO "SkillMain" VALUES (140036004, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 10, 102, 1, 1, '5', '0', '0');
INSERT INTO "Weapon" VALUES (200119004, 'Sword', 'Knight', '0', '0', '0', '0', '', '');
INSERT INTO "Weapon" VALUES (200122004, 'Sword', 'Knight', '0', '0', '0', '0', '', '');
INSERT INTO "Weapon" VALUES (200114004, 'Sword', 'Knight', '0', '0', '0', '0', '', '');
INSERT INTO "Weapon" VALUES (200125004, 'Sword', 'Knight', '0', '0', '0', '0', '', '');
-- The guide's dialogues (the level's Dialog triggers name them): a line in white on the talk panel, the Knight speaking.
INSERT INTO "EventBase" VALUES (130010001, 0, '', 'Knight', 0, 0, 25, 1, -1, 0, 1000, 'Tuto_Dialog_1', '', '');
INSERT INTO "Localication" VALUES ('Tuto_Dialog_1', 'Goblins ahead. Stay together!', 'Goblins ahead. Stay together!', 'Goblins ahead. Stay together!', 'Goblins ahead. Stay together!', 'Goblins ahead. Stay together!');
INSERT INTO "EventBase" VALUES (130010002, 0, '', 'Knight', 0, 0, 25, 1, -1, 0, 1000, 'Tuto_Dialog_2', '', '');
INSERT INTO "Localication" VALUES ('Tuto_Dialog_2', 'Their chief! Drag the knight onto him.', 'Their chief! Drag the knight onto him.', 'Their chief! Drag the knight onto him.', 'Their chief! Drag the knight onto him.', 'Their chief! Drag the knight onto him.');
INSERT INTO "EventBase" VALUES (130010003, 0, '', 'Knight', 0, 0, 25, 1, -1, 0, 1000, 'Tuto_Dialog_3', '', '');
INSERT INTO "Localication" VALUES ('Tuto_Dialog_3', 'He gathers his strength. Get out of the way!', 'He gathers his strength. Get out of the way!', 'He gathers his strength. Get out of the way!', 'He gathers his strength. Get out of the way!', 'He gathers his strength. Get out of the way!');
INSERT INTO "EventBase" VALUES (130010004, 0, '', 'Knight', 0, 0, 25, 1, -1, 0, 1000, 'Tuto_Dialog_4', '', '');
INSERT INTO "Localication" VALUES ('Tuto_Dialog_4', 'The road is clear. Well fought.', 'The road is clear. Well fought.', 'The road is clear. Well fought.', 'The road is clear. Well fought.', 'The road is clear. Well fought.');
-- The first battle: the story's opening text, the guide's skill steps and skip button, and the new hero's award.
INSERT INTO "Localication" VALUES ('story1', 'Goblins have come down the forest road. Gather your heroes and drive them off.', 'Goblins have come down the forest road. Gather your heroes and drive them off.', 'Goblins have come down the forest road. Gather your heroes and drive them off.', 'Goblins have come down the forest road. Gather your heroes and drive them off.', 'Goblins have come down the forest road. Gather your heroes and drive them off.');
INSERT INTO "Localication" VALUES ('LevelStart_001', 'A skill is ready. Tap its button to strike!', 'A skill is ready. Tap its button to strike!', 'A skill is ready. Tap its button to strike!', 'A skill is ready. Tap its button to strike!', 'A skill is ready. Tap its button to strike!');
INSERT INTO "Localication" VALUES ('LevelStart_002', 'Another skill is ready. Tap it!', 'Another skill is ready. Tap it!', 'Another skill is ready. Tap it!', 'Another skill is ready. Tap it!', 'Another skill is ready. Tap it!');
INSERT INTO "Localication" VALUES ('LevelStart_003', 'Tap this skill to heal the knight.', 'Tap this skill to heal the knight.', 'Tap this skill to heal the knight.', 'Tap this skill to heal the knight.', 'Tap this skill to heal the knight.');
INSERT INTO "Localication" VALUES ('Newbie_jump', 'Skip', 'Skip', 'Skip', 'Skip', 'Skip');
INSERT INTO "Localication" VALUES ('Guild_GetZhanshi', 'A new hero joins you!', 'A new hero joins you!', 'A new hero joins you!', 'A new hero joins you!', 'A new hero joins you!');
INSERT INTO "Localication" VALUES ('prefabs_58_01', 'OK', 'OK', 'OK', 'OK', 'OK');
