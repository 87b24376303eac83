-- The hero screens: a second hero (100100002, its ActorCommon row is in ConfigDB.sql; at its top level it may change class to
-- 100100005 for a class book 6101) and the hero cards that hire a hero
-- (item type 7, subtype 15; HeroReword keyed by the card's id + 319493000).
INSERT INTO "Actor" VALUES (100100002, 4002, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 60, 100100005, 6101, 0, 0, 0, 0);
INSERT INTO "Item" VALUES (6001, 'Item_Name_6001', '', 'Item', 'Card', 0, '', 7, 15, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 10);
INSERT INTO "Item" VALUES (6002, 'Item_Name_6002', '', 'Item', 'Card', 0, '', 7, 15, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 11);
INSERT INTO "HeroReword" VALUES (319499001, 1, 100100001, 1, 1, 1, 4001, 10, 0, 0, 0, 0, 0, 0);
INSERT INTO "HeroReword" VALUES (319499002, 1, 100100002, 1, 1, 1, 4001, 10, 0, 0, 0, 0, 0, 0);
-- The second hero in the hero shop, locked until its game event 1 (corps level 2) is met, which its entry tells.
INSERT INTO "HeroShop" VALUES (2, 1, 100100002, 1, 1, 1, 5, 'Hero_Desc_2', 1, 'HeroShop_Unlock_2', 4001, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1000, 100, 50, 1);
INSERT INTO "Localication" VALUES ('Hero_Desc_2', 'A spell caster.', 'A spell caster.', 'A spell caster.', 'A spell caster.', 'A spell caster.');
INSERT INTO "Localication" VALUES ('HeroShop_Unlock_2', 'Unlocks at corps level 2.', 'Unlocks at corps level 2.', 'Unlocks at corps level 2.', 'Unlocks at corps level 2.', 'Unlocks at corps level 2.');
-- What hiring from the hero shop gives (HeroReword keyed by the shop id + 319493000).
INSERT INTO "HeroReword" VALUES (319493002, 1, 100100002, 1, 1, 1, 4001, 10, 0, 0, 0, 0, 0, 0);
-- The hero's experience: the first potion of HeroExpPanel (item type 7, subtype 8; BasicValue the experience a potion
-- gives), the experience of levels 9 and 10 (ActorExp keyed 110000000 + level), and the box that asks for a potion
-- before a hero is tapped (HeroExpItemSlot.OnHeroIconClick).
INSERT INTO "Item" VALUES (120604005, 'Item_Name_120604005', '', 'Item', 'Potion', 0, '', 7, 8, 2, 1, 1, 0, 0, 1, 0, 0, 150, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 16);
INSERT INTO "Localication" VALUES ('Item_Name_120604005', 'Experience Potion', 'Experience Potion', 'Experience Potion', 'Experience Potion', 'Experience Potion');
INSERT INTO "ActorExp" VALUES (110000009, 9, 1000);
INSERT INTO "ActorExp" VALUES (110000010, 10, 1100);
INSERT INTO "Message" VALUES (210100119, 1, 1, '', '', 'OK', '', 0, 'Choose a potion first.');
-- The experience panel's other three potions (HeroExpPanel's Middle, Big and Super slots), 500, 1500 and 5000 experience.
INSERT INTO "Item" VALUES (120604006, 'Item_Name_120604006', '', 'Item', 'Potion', 0, '', 7, 8, 2, 1, 2, 0, 0, 1, 0, 0, 500, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 17);
INSERT INTO "Item" VALUES (120604007, 'Item_Name_120604007', '', 'Item', 'Potion', 0, '', 7, 8, 2, 1, 3, 0, 0, 1, 0, 0, 1500, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 18);
INSERT INTO "Item" VALUES (120604008, 'Item_Name_120604008', '', 'Item', 'Potion', 0, '', 7, 8, 2, 1, 4, 0, 0, 1, 0, 0, 5000, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 19);
INSERT INTO "Localication" VALUES ('Item_Name_120604006', 'Great Experience Potion', 'Great Experience Potion', 'Great Experience Potion', 'Great Experience Potion', 'Great Experience Potion');
INSERT INTO "Localication" VALUES ('Item_Name_120604007', 'Grand Experience Potion', 'Grand Experience Potion', 'Grand Experience Potion', 'Grand Experience Potion', 'Grand Experience Potion');
INSERT INTO "Localication" VALUES ('Item_Name_120604008', 'Supreme Experience Potion', 'Supreme Experience Potion', 'Supreme Experience Potion', 'Supreme Experience Potion', 'Supreme Experience Potion');
-- Words of the hero storage (the roster and its filters), the hire success pop-up, the experience potion panel, and the
-- names and descriptions of the ActorCommon heroes 3 and 4.
INSERT INTO "Localication" VALUES ('prefabs_47_01', 'All', 'All', 'All', 'All', 'All');
INSERT INTO "Localication" VALUES ('prefabs_47_02', 'Support', 'Support', 'Support', 'Support', 'Support');
INSERT INTO "Localication" VALUES ('prefabs_47_03', 'Damage', 'Damage', 'Damage', 'Damage', 'Damage');
INSERT INTO "Localication" VALUES ('prefabs_47_04', 'Tank', 'Tank', 'Tank', 'Tank', 'Tank');
INSERT INTO "Localication" VALUES ('prefabs_46_01', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_46_02', 'Ready to hire', 'Ready to hire', 'Ready to hire', 'Ready to hire', 'Ready to hire');
INSERT INTO "Localication" VALUES ('prefabs_48_01', 'See heroes', 'See heroes', 'See heroes', 'See heroes', 'See heroes');
INSERT INTO "Localication" VALUES ('prefabs_48_02', 'OK', 'OK', 'OK', 'OK', 'OK');
INSERT INTO "Localication" VALUES ('prefabs_48_03', 'A new hero joins you!', 'A new hero joins you!', 'A new hero joins you!', 'A new hero joins you!', 'A new hero joins you!');
INSERT INTO "Localication" VALUES ('prefabs_48_04', 'Hero hired', 'Hero hired', 'Hero hired', 'Hero hired', 'Hero hired');
INSERT INTO "Localication" VALUES ('prefabs_48_05', 'It becomes:', 'It becomes:', 'It becomes:', 'It becomes:', 'It becomes:');
INSERT INTO "Localication" VALUES ('Qidao_desc_1012', 'You already have this hero.', 'You already have this hero.', 'You already have this hero.', 'You already have this hero.', 'You already have this hero.');
INSERT INTO "Localication" VALUES ('prefabs_expdrug_01', 'Experience potions', 'Experience potions', 'Experience potions', 'Experience potions', 'Experience potions');
INSERT INTO "Localication" VALUES ('prefabs_expdrug_02', 'Choose a potion, then tap a hero.', 'Choose a potion, then tap a hero.', 'Choose a potion, then tap a hero.', 'Choose a potion, then tap a hero.', 'Choose a potion, then tap a hero.');
INSERT INTO "Localication" VALUES ('prefabs_expdrug_03', 'Experience full', 'Experience full', 'Experience full', 'Experience full', 'Experience full');
INSERT INTO "Localication" VALUES ('Hero_Name_3', 'Archer', 'Archer', 'Archer', 'Archer', 'Archer');
INSERT INTO "Localication" VALUES ('Hero_Desc_3', 'A bow fighter.', 'A bow fighter.', 'A bow fighter.', 'A bow fighter.', 'A bow fighter.');
INSERT INTO "Localication" VALUES ('Hero_Name_4', 'Priest', 'Priest', 'Priest', 'Priest', 'Priest');
INSERT INTO "Localication" VALUES ('Hero_Desc_4', 'A holy caster.', 'A holy caster.', 'A holy caster.', 'A holy caster.', 'A holy caster.');
