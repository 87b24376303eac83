-- The level modes: the energy currency (Item type 10, subtype 3 = ResourceType.ENERGY) that a level's
-- entry costs, and the fixed levels of the challenge ladder (130011001) and the coliseum (130017001).
INSERT INTO "Item" VALUES (9301, 'Item_Name_9301', '', 'Item', 'Energy', 0, '', 10, 3, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "level" VALUES (130011001, 'Level_Name_Challenge', 'Battle', 11, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130017001, 'Level_Name_Arena', 'Battle', 17, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
-- The world boss's level (LevelMode.WorldBoss = 16); its entry costs no energy, a fight pays its gold.
INSERT INTO "level" VALUES (130016001, 'Level_Name_WorldBoss', 'Battle', 16, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 500, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
-- Two brave mazes, open every day of the week (OpenTime: a digit a day): the first counts every finish of its levels,
-- the third (130200003) only the won ones. The first's three levels are goblin hunts (LevelMode.GoblinChallenge = 7)
-- of their own, as the level's result reads the first maze's cooldown in that mode; what each holds (LevelContent).
INSERT INTO "Brave" VALUES (130200001, 'Brave_Name_1', 'Level', 'Forest', '130007001,130007002,130007003', '', 10, 10, 100, 1111111, 0, '', '');
INSERT INTO "level" VALUES (130007001, 'Level_Name_1', 'Battle', 7, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 100, 0, '', 10, 10, 3, 0, 1001, 1, '', '', '', '', 100, 0);
INSERT INTO "level" VALUES (130007002, 'Level_Name_1', 'Battle', 7, 1, 2, 2, 180, 0, 0, 0, 0, 0, 0, 0, 200, 0, '', 10, 10, 3, 0, 1001, 1, '', '', '', '', 100, 0);
INSERT INTO "level" VALUES (130007003, 'Level_Name_1', 'Battle', 7, 1, 3, 3, 180, 0, 0, 0, 0, 0, 0, 0, 300, 0, '', 10, 10, 3, 0, 1001, 1, '', '', '', '', 100, 0);
INSERT INTO "LevelContent" VALUES (130407001, 'Level_Name_1', 'Level_Name_1', 'Battle', 'Level', 'Forest', 1, 1, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130407002, 'Level_Name_1', 'Level_Name_1', 'Battle', 'Level', 'Forest', 1, 2, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130407003, 'Level_Name_1', 'Level_Name_1', 'Battle', 'Level', 'Forest', 1, 3, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "Brave" VALUES (130200003, 'Brave_Name_3', 'Level', 'Forest', '130016001,130011001,130017001', '', 10, 10, 100, 1111111, 0, '', '');
-- A level of the trial ground (LevelMode.Arcade = 4) and one of the expedition (LevelMode.Yuanzheng = 19).
INSERT INTO "level" VALUES (130004001, 'Level_Name_Arcade', 'Battle', 4, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130019001, 'Level_Name_Expedition', 'Battle', 19, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
-- The price of one more ladder challenge (ChallengePanelLogic.GetBuyCdCost): base + add x bought, at most max.
INSERT INTO "Setting1" VALUES ('BuyArenaTimeTokenBase', 10);
INSERT INTO "Setting1" VALUES ('BuyArenaTimeTokenAdd', 5);
INSERT INTO "Setting1" VALUES ('BuyArenaTimeTokenMax', 30);
-- The elite (+1000) and legend (+2000) tiers of the first floor's levels, which the level select shows beside the
-- normal ones: five energy each, five tries a day.
INSERT INTO "level" VALUES (130001001, 'Level_Name_1', 'Battle', 1, 1, 1, 1, 180, 0, 1, 1, 0, 0, 0, 0, 200, 5, '', 10, 10, 3, 10, 120602001, 5, '', '', '', '', 100, 0);
INSERT INTO "level" VALUES (130001002, 'Level_Name_2', 'Battle', 1, 1, 2, 2, 180, 0, 1, 1, 0, 0, 0, 0, 300, 5, '', 20, 20, 3, 10, 120602001, 5, '', '', '', '', 200, 0);
INSERT INTO "level" VALUES (130001003, 'Level_Name_3', 'Battle', 1, 1, 3, 3, 180, 0, 1, 1, 0, 0, 0, 0, 400, 5, '', 30, 30, 3, 10, 120602001, 5, '', '', '', '', 300, 0);
INSERT INTO "level" VALUES (130002001, 'Level_Name_1', 'Battle', 1, 1, 1, 1, 180, 0, 1, 1, 0, 0, 0, 0, 300, 5, '', 10, 10, 3, 10, 120602001, 5, '', '', '', '', 100, 0);
INSERT INTO "level" VALUES (130002002, 'Level_Name_2', 'Battle', 1, 1, 2, 2, 180, 0, 1, 1, 0, 0, 0, 0, 400, 5, '', 20, 20, 3, 10, 120602001, 5, '', '', '', '', 200, 0);
INSERT INTO "level" VALUES (130002003, 'Level_Name_3', 'Battle', 1, 1, 3, 3, 180, 0, 1, 1, 0, 0, 0, 0, 500, 5, '', 30, 30, 3, 10, 120602001, 5, '', '', '', '', 300, 0);
-- The ideal power of each corps level that MercenaryExp reaches (1 to 10), keyed as its readers (the level select, the
-- fight capacity panel) key it.
INSERT INTO "Power" VALUES (550000001, 1, 1000);
INSERT INTO "Power" VALUES (550000002, 2, 2000);
INSERT INTO "Power" VALUES (550000003, 3, 3000);
INSERT INTO "Power" VALUES (550000004, 4, 4000);
INSERT INTO "Power" VALUES (550000005, 5, 5000);
INSERT INTO "Power" VALUES (550000006, 6, 6000);
INSERT INTO "Power" VALUES (550000007, 7, 7000);
INSERT INTO "Power" VALUES (550000008, 8, 8000);
INSERT INTO "Power" VALUES (550000009, 9, 9000);
INSERT INTO "Power" VALUES (550000010, 10, 10000);
-- What the level node and the level's panel show of the elite and legend tiers (LevelContent: the level's id + 400000).
INSERT INTO "LevelContent" VALUES (130401001, 'Level_Name_1', 'Level_Name_1', 'Battle', 'Level', 'Forest', 1, 1, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130401002, 'Level_Name_2', 'Level_Name_2', 'Battle', 'Level', 'Forest', 1, 2, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130401003, 'Level_Name_3', 'Level_Name_3', 'Battle', 'Level', 'Forest', 1, 3, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130402001, 'Level_Name_1', 'Level_Name_1', 'Battle', 'Level', 'Forest', 1, 1, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130402002, 'Level_Name_2', 'Level_Name_2', 'Battle', 'Level', 'Forest', 1, 2, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130402003, 'Level_Name_3', 'Level_Name_3', 'Battle', 'Level', 'Forest', 1, 3, 100200001, 0, 0, 0, 1001, 0, 0, 0);
-- The challenge ladder's six groups (ARENA_GROUP_TYPE), keyed as the ladder panel keys them (410000001 + group): a win's
-- score and rewards (honour, item 120603003, which the panel counts), the day's and week's awards that its award rule
-- lists; the cooldown between challenges.
INSERT INTO "Arena" VALUES (410000001, 'Arena_Name_1', 10, 1, 'Arena', 'Bronze', 1, 120603003, 20, 0, 0, 120603003, 5, 0, 0, 120603003, 10, 120603003, 50);
INSERT INTO "Arena" VALUES (410000002, 'Arena_Name_2', 15, 1, 'Arena', 'Bronze', 1, 120603003, 30, 0, 0, 120603003, 5, 0, 0, 120603003, 20, 120603003, 100);
INSERT INTO "Arena" VALUES (410000003, 'Arena_Name_3', 20, 1, 'Arena', 'Bronze', 1, 120603003, 40, 0, 0, 120603003, 5, 0, 0, 120603003, 30, 120603003, 150);
INSERT INTO "Arena" VALUES (410000004, 'Arena_Name_4', 25, 1, 'Arena', 'Bronze', 1, 120603003, 50, 0, 0, 120603003, 5, 0, 0, 120603003, 40, 120603003, 200);
INSERT INTO "Arena" VALUES (410000005, 'Arena_Name_5', 30, 1, 'Arena', 'Bronze', 1, 120603003, 60, 0, 0, 120603003, 5, 0, 0, 120603003, 50, 120603003, 250);
INSERT INTO "Arena" VALUES (410000006, 'Arena_Name_6', 35, 1, 'Arena', 'Bronze', 1, 120603003, 70, 0, 0, 120603003, 5, 0, 0, 120603003, 60, 120603003, 300);
INSERT INTO "Item" VALUES (120603003, 'Item_Name_120603003', '', 'Item', 'Gold', 0, '', 10, 5, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "Localication" VALUES ('Item_Name_120603003', 'Honour', 'Honour', 'Honour', 'Honour', 'Honour');
INSERT INTO "Setting1" VALUES ('ChallengeCD', 600);
-- The trial ground's ten levels (130004001 above) and what their panel shows of each (LevelContent: id + 400000):
-- the level's gold, its drop and its monster.
INSERT INTO "level" VALUES (130004002, 'Level_Name_Arcade', 'Battle', 4, 1, 2, 2, 180, 0, 0, 0, 0, 0, 0, 0, 100, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004003, 'Level_Name_Arcade', 'Battle', 4, 1, 3, 3, 180, 0, 0, 0, 0, 0, 0, 0, 150, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004004, 'Level_Name_Arcade', 'Battle', 4, 1, 4, 4, 180, 0, 0, 0, 0, 0, 0, 0, 200, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004005, 'Level_Name_Arcade', 'Battle', 4, 1, 5, 5, 180, 0, 0, 0, 0, 0, 0, 0, 250, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004006, 'Level_Name_Arcade', 'Battle', 4, 1, 6, 6, 180, 0, 0, 0, 0, 0, 0, 0, 300, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004007, 'Level_Name_Arcade', 'Battle', 4, 1, 7, 7, 180, 0, 0, 0, 0, 0, 0, 0, 350, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004008, 'Level_Name_Arcade', 'Battle', 4, 1, 8, 8, 180, 0, 0, 0, 0, 0, 0, 0, 400, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004009, 'Level_Name_Arcade', 'Battle', 4, 1, 9, 9, 180, 0, 0, 0, 0, 0, 0, 0, 450, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130004010, 'Level_Name_Arcade', 'Battle', 4, 1, 10, 10, 180, 0, 0, 0, 0, 0, 0, 0, 500, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "LevelContent" VALUES (130404001, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 1, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404002, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 2, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404003, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 3, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404004, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 4, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404005, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 5, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404006, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 6, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404007, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 7, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404008, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 8, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404009, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 9, 100200001, 0, 0, 0, 2001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130404010, 'Level_Name_Arcade', 'Level_Name_Arcade', 'Battle', 'Level', 'Forest', 1, 10, 100200001, 0, 0, 0, 2001, 0, 0, 0);
-- The expedition's road (130019001 above): a fight, a chest (LevelType.YuanZheng_BOSS = 20), a fight, a chest; what
-- its nodes show (LevelContent: id + 400000), and what the chests pay (Expedition: the chest's id + 400000).
INSERT INTO "level" VALUES (130019002, 'Level_Name_Expedition', 'Battle', 20, 1, 2, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130019003, 'Level_Name_Expedition', 'Battle', 19, 1, 3, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "level" VALUES (130019004, 'Level_Name_Expedition', 'Battle', 20, 1, 4, 1, 180, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "LevelContent" VALUES (130419001, 'Level_Name_Expedition', 'Level_Name_Expedition', 'Battle', 'Level', 'Forest', 1, 1, 100200001, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130419002, 'Level_Name_Expedition', 'Level_Name_Expedition', 'Battle', 'Level', 'Forest', 1, 2, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130419003, 'Level_Name_Expedition', 'Level_Name_Expedition', 'Battle', 'Level', 'Forest', 1, 3, 100200001, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130419004, 'Level_Name_Expedition', 'Level_Name_Expedition', 'Battle', 'Level', 'Forest', 1, 4, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Expedition" VALUES (130419002, '130019002', 'Level', 'Forest', 'Level', 'Forest', 200, 400);
INSERT INTO "Expedition" VALUES (130419004, '130019004', 'Level', 'Forest', 'Level', 'Forest', 300, 600);
-- The expedition's currency (ResourceType.YUANZHENG_ITEM = 7) that its chests pay (ChestReward) and its shop takes.
INSERT INTO "Item" VALUES (120603005, 'Item_Name_120603005', '', 'Item', 'Gold', 0, '', 10, 7, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
-- The expedition's reset: its confirm while the day's resets (the VIP row's Expedition) last, its notice when none is left.
-- The currencies' names, and the expedition panel's count of the day's resets left.
INSERT INTO "Localication" VALUES ('Item_Name_120603004', 'Holy fire', 'Holy fire', 'Holy fire', 'Holy fire', 'Holy fire');
INSERT INTO "Localication" VALUES ('Item_Name_120603005', 'Expedition coins', 'Expedition coins', 'Expedition coins', 'Expedition coins', 'Expedition coins');
INSERT INTO "Localication" VALUES ('prefabs_Expedition_04', 'Resets left today: {0}', 'Resets left today: {0}', 'Resets left today: {0}', 'Resets left today: {0}', 'Resets left today: {0}');
INSERT INTO "Message" VALUES (210000137, 1, 3, '', '', 'OK', 'Cancel', 0, 'Reset and start again from the beginning?');
INSERT INTO "Message" VALUES (210000138, 1, 4, '', '', 'OK', '', 0, 'No expedition resets left today.');
-- A mode shop's buy short of its currency (the expedition's, the coliseum's holy fire): its notice.
INSERT INTO "Message" VALUES (210000081, 1, 4, '', '', 'OK', '', 0, 'Not enough {0}.');
-- The coliseum's currency (holy fire, ResourceType.COLISEUM_ITEM = 6) and its rank bands (JueDou, 610000001 on: the
-- last rank of the band; the hourly pay at its first rank, the ranks per unit less, its first rank).
INSERT INTO "Item" VALUES (120603004, 'Item_Name_120603004', '', 'Item', 'Gold', 0, '', 10, 6, 0, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 8);
INSERT INTO "JueDou" VALUES (610000001, 1, 50, 1, 1);
INSERT INTO "JueDou" VALUES (610000002, 3, 40, 1, 2);
INSERT INTO "JueDou" VALUES (610000003, 10, 30, 1, 4);
INSERT INTO "JueDou" VALUES (610000004, 50, 20, 5, 11);
INSERT INTO "JueDou" VALUES (610000005, 100, 12, 10, 51);
INSERT INTO "JueDou" VALUES (610000006, 1000, 8, 200, 101);
INSERT INTO "JueDou" VALUES (610000007, 100000, 5, 1, 1001);
-- What the world boss's level holds: its boss, the first monster, a goblin of the boss type (ActorCommon Type 1), which
-- the world boss's logic gives the day's health and whose death ends the fight.
INSERT INTO "LevelContent" VALUES (130416001, 'Level_Name_WorldBoss', 'Level_Name_WorldBoss', 'Battle', 'Level', 'Forest', 1, 1, 100200101, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "ActorCommon" VALUES (100200101, 'Monster_Name_1', 'Monster_Name_1', 1, 'MonsterHead', 'Goblin', '', '', 20, 1, 1, 2, 2, 0, 1, '', 1, 0, 0, '', '1', 0, '', '', '', 0);
INSERT INTO "Actor" VALUES (100200101, 0, '', '', '', '', '', '', 0, 0, 0, 0, 60, 0, 0, 0, 0, 0, 0);
-- The messages of the world boss's and the ladder's checks: no fight left today, no ranking yet, the price of one
-- more challenge, a start inside the cooldown (its confirm pays the ChallengeClearCD setting's tokens).
INSERT INTO "Message" VALUES (210000122, 1, 4, '', '', 'OK', '', 0, 'No world boss fights are left today.');
INSERT INTO "Message" VALUES (210300021, 1, 4, '', '', 'OK', '', 0, 'No one has fought the boss today.');
INSERT INTO "Message" VALUES (210000075, 1, 3, '', '', 'OK', 'Cancel', 0, 'Buy one more challenge for {0} tokens?');
INSERT INTO "Message" VALUES (210000141, 1, 3, '', '', 'OK', 'Cancel', 0, 'The next challenge is cooling down. Pay tokens to fight now?');
-- The maze's: an entry inside its cooldown.
INSERT INTO "Message" VALUES (210100084, 2, 0, '', '', '', '', 0, 'The maze opens again in a minute.');
-- The result panels' lines that hold a value: the world boss's damage, the trial ground's score, the ladder's opponent;
-- the ladder's cooldown left.
INSERT INTO "Localication" VALUES ('TheWorldBOSS_text_006', 'Damage: {0}', 'Damage: {0}', 'Damage: {0}', 'Damage: {0}', 'Damage: {0}');
INSERT INTO "Localication" VALUES ('Dungeon_Text_001', 'Score: {0}', 'Score: {0}', 'Score: {0}', 'Score: {0}', 'Score: {0}');
INSERT INTO "Localication" VALUES ('ArenaText_009', 'You fought {0}', 'You fought {0}', 'You fought {0}', 'You fought {0}', 'You fought {0}');
INSERT INTO "Localication" VALUES ('ArenaText_015', 'Next challenge in {0}', 'Next challenge in {0}', 'Next challenge in {0}', 'Next challenge in {0}', 'Next challenge in {0}');
-- The ladder's list (a role's score after this text) and its reports of the role's own challenges (the opponent, the new rank).
INSERT INTO "Localication" VALUES ('ArenaText_014', 'Score: ', 'Score: ', 'Score: ', 'Score: ', 'Score: ');
INSERT INTO "Localication" VALUES ('JingJiZhanBao_001', 'You beat {0}. Rank: {1}', 'You beat {0}. Rank: {1}', 'You beat {0}. Rank: {1}', 'You beat {0}. Rank: {1}', 'You beat {0}. Rank: {1}');
INSERT INTO "Localication" VALUES ('JingJiZhanBao_002', 'You lost to {0}. Rank: {1}', 'You lost to {0}. Rank: {1}', 'You lost to {0}. Rank: {1}', 'You lost to {0}. Rank: {1}', 'You lost to {0}. Rank: {1}');
-- The coliseum's messages: a team keeps one hero; no tries left today, a challenge inside its cooldown, nothing to collect.
INSERT INTO "Message" VALUES (210100003, 1, 4, '', '', 'OK', '', 0, 'A team keeps at least one hero.');
INSERT INTO "Message" VALUES (210100114, 1, 4, '', '', 'OK', '', 0, 'No coliseum challenges are left today.');
INSERT INTO "Message" VALUES (210100115, 1, 4, '', '', 'OK', '', 0, 'The next challenge is not ready yet.');
INSERT INTO "Message" VALUES (210100116, 1, 4, '', '', 'OK', '', 0, 'There is nothing to collect yet.');
-- The coliseum's lines that hold a value: the hourly pay, the editor's and the next round's countdown, the round, and
-- the battle reports (the other role, the rank after the fight).
INSERT INTO "Localication" VALUES ('JueDouText_002', '{0} per hour', '{0} per hour', '{0} per hour', '{0} per hour', '{0} per hour');
INSERT INTO "Localication" VALUES ('JueDouText_003', 'Closes in {0}', 'Closes in {0}', 'Closes in {0}', 'Closes in {0}', 'Closes in {0}');
INSERT INTO "Localication" VALUES ('JueDouText_004', 'Next round in {0}', 'Next round in {0}', 'Next round in {0}', 'Next round in {0}', 'Next round in {0}');
INSERT INTO "Localication" VALUES ('JueDouText_005', 'Round {0}', 'Round {0}', 'Round {0}', 'Round {0}', 'Round {0}');
INSERT INTO "Localication" VALUES ('JueDouZhanBao_001', 'You beat {0} and took rank {1}.', 'You beat {0} and took rank {1}.', 'You beat {0} and took rank {1}.', 'You beat {0} and took rank {1}.', 'You beat {0} and took rank {1}.');
INSERT INTO "Localication" VALUES ('JueDouZhanBao_002', 'You beat {0}; you stay at rank {1}.', 'You beat {0}; you stay at rank {1}.', 'You beat {0}; you stay at rank {1}.', 'You beat {0}; you stay at rank {1}.', 'You beat {0}; you stay at rank {1}.');
INSERT INTO "Localication" VALUES ('JueDouZhanBao_003', 'You lost to {0}; you stay at rank {1}.', 'You lost to {0}; you stay at rank {1}.', 'You lost to {0}; you stay at rank {1}.', 'You lost to {0}; you stay at rank {1}.', 'You lost to {0}; you stay at rank {1}.');
INSERT INTO "Localication" VALUES ('JueDouZhanBao_004', '{0} beat you; you are at rank {1}.', '{0} beat you; you are at rank {1}.', '{0} beat you; you are at rank {1}.', '{0} beat you; you are at rank {1}.', '{0} beat you; you are at rank {1}.');
INSERT INTO "Localication" VALUES ('JueDouZhanBao_005', 'You held off {0}; you stay at rank {1}.', 'You held off {0}; you stay at rank {1}.', 'You held off {0}; you stay at rank {1}.', 'You held off {0}; you stay at rank {1}.', 'You held off {0}; you stay at rank {1}.');
INSERT INTO "Localication" VALUES ('JueDouZhanBao_006', 'You held off {0}; you are at rank {1}.', 'You held off {0}; you are at rank {1}.', 'You held off {0}; you are at rank {1}.', 'You held off {0}; you are at rank {1}.', 'You held off {0}; you are at rank {1}.');
-- The opponents' heroes in a fight against another role (ladder, coliseum, expedition): each is its hero's id + 9000
-- (LevelMG.createOtherPlayer), with its hero's looks.
INSERT INTO "ActorCommon" VALUES (100109001, 'Hero_Name_1', 'Hero_Desc_1', 0, 'HeroHead', 'Knight', 'HeroInset', 'Knight', 20, 20, 1, 1, 1, 2, 1, '', 1, 0, 100100001, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100109002, 'Hero_Name_2', 'Hero_Desc_2', 1, 'HeroHead', 'Mage', 'HeroInset', 'Mage', 21, 22, 1, 1, 1, 2, 1, '', 1, 0, 100100002, '', '0', 100, '', '', '', 5);
-- The ladder's reward to the first of the group above the role's (ChallengePanelLogic: email row 570400002 + group), and the
-- words that show it and a win's rewards, with the groups' names (ArenaText_00 + group + 1, ARENA_GROUP_TYPE's order).
INSERT INTO "email" VALUES (570400002, 'Mail_Title_570400002', 'Mail_Text_570400002', 120603003, 100, 120601001, 20, 0, 0, 0, 0, 0, 0);
INSERT INTO "Localication" VALUES ('Mail_Title_570400002', 'Ladder reward', 'Ladder reward', 'Ladder reward', 'Ladder reward', 'Ladder reward');
INSERT INTO "Localication" VALUES ('Mail_Text_570400002', 'A reward for the first of a group.', 'A reward for the first of a group.', 'A reward for the first of a group.', 'A reward for the first of a group.', 'A reward for the first of a group.');
INSERT INTO "Localication" VALUES ('jingjichang_002', 'First of {0}:', 'First of {0}:', 'First of {0}:', 'First of {0}:', 'First of {0}:');
INSERT INTO "Localication" VALUES ('ArenaText_002', 'Iron', 'Iron', 'Iron', 'Iron', 'Iron');
INSERT INTO "Localication" VALUES ('jingjichang_001', 'A win pays:', 'A win pays:', 'A win pays:', 'A win pays:', 'A win pays:');
INSERT INTO "Localication" VALUES ('ArenaText_001', 'Bronze', 'Bronze', 'Bronze', 'Bronze', 'Bronze');
INSERT INTO "Localication" VALUES ('ArenaText_003', 'Silver', 'Silver', 'Silver', 'Silver', 'Silver');
INSERT INTO "Localication" VALUES ('ArenaText_004', 'Gold', 'Gold', 'Gold', 'Gold', 'Gold');
INSERT INTO "Localication" VALUES ('ArenaText_005', 'Platinum', 'Platinum', 'Platinum', 'Platinum', 'Platinum');
INSERT INTO "Localication" VALUES ('ArenaText_006', 'Diamond', 'Diamond', 'Diamond', 'Diamond', 'Diamond');
-- The story levels: the level select's star rewards button and lock notes, the floor's intro, the level's panel (its
-- labels, difficulty, corps level lock), the victory and lose panels, the fight's header.
INSERT INTO "Localication" VALUES ('Level_chest_003', 'Star rewards', 'Star rewards', 'Star rewards', 'Star rewards', 'Star rewards');
INSERT INTO "Localication" VALUES ('Tower_selectlevel_001', 'Win the levels before to open this floor.', 'Win the levels before to open this floor.', 'Win the levels before to open this floor.', 'Win the levels before to open this floor.', 'Win the levels before to open this floor.');
INSERT INTO "Localication" VALUES ('Tower_selectlevel_002', 'Win the levels before to open the elite levels.', 'Win the levels before to open the elite levels.', 'Win the levels before to open the elite levels.', 'Win the levels before to open the elite levels.', 'Win the levels before to open the elite levels.');
INSERT INTO "Localication" VALUES ('Tower_selectlevel_003', 'Win the levels before to open the legend levels.', 'Win the levels before to open the legend levels.', 'Win the levels before to open the legend levels.', 'Win the levels before to open the legend levels.', 'Win the levels before to open the legend levels.');
INSERT INTO "Localication" VALUES ('prefabs_54_01', 'Tap to skip', 'Tap to skip', 'Tap to skip', 'Tap to skip', 'Tap to skip');
INSERT INTO "Localication" VALUES ('prefabs_54_02', 'Skip', 'Skip', 'Skip', 'Skip', 'Skip');
INSERT INTO "Localication" VALUES ('prefabs_56_01', 'Monsters', 'Monsters', 'Monsters', 'Monsters', 'Monsters');
INSERT INTO "Localication" VALUES ('prefabs_56_02', 'Enter', 'Enter', 'Enter', 'Enter', 'Enter');
INSERT INTO "Localication" VALUES ('prefabs_56_03', 'Sweep', 'Sweep', 'Sweep', 'Sweep', 'Sweep');
INSERT INTO "Localication" VALUES ('prefabs_56_04', 'Drops', 'Drops', 'Drops', 'Drops', 'Drops');
INSERT INTO "Localication" VALUES ('prefabs_56_05', 'Energy cost', 'Energy cost', 'Energy cost', 'Energy cost', 'Energy cost');
INSERT INTO "Localication" VALUES ('prefabs_56_06', 'Tries today', 'Tries today', 'Tries today', 'Tries today', 'Tries today');
INSERT INTO "Localication" VALUES ('LEVEL_DIFFICULT_NORMAL', 'Normal', 'Normal', 'Normal', 'Normal', 'Normal');
INSERT INTO "Localication" VALUES ('LEVEL_DIFFICULT_ELITE', 'Elite', 'Elite', 'Elite', 'Elite', 'Elite');
INSERT INTO "Localication" VALUES ('LEVEL_DIFFICULT_EPIC', 'Legend', 'Legend', 'Legend', 'Legend', 'Legend');
INSERT INTO "Localication" VALUES ('LevelLimityByCorpsMsg_001', 'Opens at corps level {0}', 'Opens at corps level {0}', 'Opens at corps level {0}', 'Opens at corps level {0}', 'Opens at corps level {0}');
INSERT INTO "Localication" VALUES ('prefabs_52_01', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue');
INSERT INTO "Localication" VALUES ('prefabs_53_01', 'Corps level', 'Corps level', 'Corps level', 'Corps level', 'Corps level');
INSERT INTO "Localication" VALUES ('prefabs_53_02', 'Experience', 'Experience', 'Experience', 'Experience', 'Experience');
INSERT INTO "Localication" VALUES ('prefabs_53_03', 'Time', 'Time', 'Time', 'Time', 'Time');
INSERT INTO "Localication" VALUES ('LEVEL_PANEL_PASSING_TIME', '{0}:{1}', '{0}:{1}', '{0}:{1}', '{0}:{1}', '{0}:{1}');
INSERT INTO "Localication" VALUES ('prefabs_50_01', 'You lost. Make your team stronger and try again.', 'You lost. Make your team stronger and try again.', 'You lost. Make your team stronger and try again.', 'You lost. Make your team stronger and try again.', 'You lost. Make your team stronger and try again.');
INSERT INTO "Localication" VALUES ('LevelFail_001', 'Level up', 'Level up', 'Level up', 'Level up', 'Level up');
INSERT INTO "Localication" VALUES ('LevelFail_002', 'Get gear', 'Get gear', 'Get gear', 'Get gear', 'Get gear');
INSERT INTO "Localication" VALUES ('LevelFail_003', 'Strengthen gear', 'Strengthen gear', 'Strengthen gear', 'Strengthen gear', 'Strengthen gear');
INSERT INTO "Localication" VALUES ('LevelFail_004', 'Evolve heroes', 'Evolve heroes', 'Evolve heroes', 'Evolve heroes', 'Evolve heroes');
INSERT INTO "Localication" VALUES ('LevelFail_005', 'Activities', 'Activities', 'Activities', 'Activities', 'Activities');
INSERT INTO "Localication" VALUES ('LevelFail_006', 'Prayer', 'Prayer', 'Prayer', 'Prayer', 'Prayer');
INSERT INTO "Localication" VALUES ('prefabs_55_01', 'Score', 'Score', 'Score', 'Score', 'Score');
INSERT INTO "Localication" VALUES ('level_jump_story', 'Skip', 'Skip', 'Skip', 'Skip', 'Skip');
-- The floor's star rewards (a tier's state), its clear and the next floor's unlock, a chest's item.
INSERT INTO "Localication" VALUES ('Level_chest_001', 'Stars', 'Stars', 'Stars', 'Stars', 'Stars');
INSERT INTO "Localication" VALUES ('Level_chest_002', 'Win the floor''s levels with more stars to reach its rewards.', 'Win the floor''s levels with more stars to reach its rewards.', 'Win the floor''s levels with more stars to reach its rewards.', 'Win the floor''s levels with more stars to reach its rewards.', 'Win the floor''s levels with more stars to reach its rewards.');
INSERT INTO "Localication" VALUES ('Reward_002', 'Taken', 'Taken', 'Taken', 'Taken', 'Taken');
INSERT INTO "Localication" VALUES ('Level_end_001', '{0} cleared. {1} is open.', '{0} cleared. {1} is open.', '{0} cleared. {1} is open.', '{0} cleared. {1} is open.', '{0} cleared. {1} is open.');
INSERT INTO "Localication" VALUES ('Level_end_002', 'Win every level of {0} with three stars for all its rewards.', 'Win every level of {0} with three stars for all its rewards.', 'Win every level of {0} with three stars for all its rewards.', 'Win every level of {0} with three stars for all its rewards.', 'Win every level of {0} with three stars for all its rewards.');
INSERT INTO "Localication" VALUES ('Level_end_003', 'You have cleared the last floor.', 'You have cleared the last floor.', 'You have cleared the last floor.', 'You have cleared the last floor.', 'You have cleared the last floor.');
INSERT INTO "Localication" VALUES ('Level_end_004', 'Now open: {0}', 'Now open: {0}', 'Now open: {0}', 'Now open: {0}', 'Now open: {0}');
INSERT INTO "Localication" VALUES ('openjug', 'You got{0}', 'You got{0}', 'You got{0}', 'You got{0}', 'You got{0}');
-- The level modes' levels and mazes (level, Brave); the trial level's name holds its number.
INSERT INTO "Localication" VALUES ('Level_Name_Arcade', 'Trial level {0}', 'Trial level {0}', 'Trial level {0}', 'Trial level {0}', 'Trial level {0}');
INSERT INTO "Localication" VALUES ('Level_Name_Expedition', 'Expedition', 'Expedition', 'Expedition', 'Expedition', 'Expedition');
INSERT INTO "Localication" VALUES ('Level_Name_WorldBoss', 'World boss', 'World boss', 'World boss', 'World boss', 'World boss');
INSERT INTO "Localication" VALUES ('Level_Name_Challenge', 'Ladder challenge', 'Ladder challenge', 'Ladder challenge', 'Ladder challenge', 'Ladder challenge');
INSERT INTO "Localication" VALUES ('Level_Name_Arena', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum');
INSERT INTO "Localication" VALUES ('Brave_Name_1', 'Forest Maze', 'Forest Maze', 'Forest Maze', 'Forest Maze', 'Forest Maze');
INSERT INTO "Localication" VALUES ('Brave_Name_3', 'Lost Zone', 'Lost Zone', 'Lost Zone', 'Lost Zone', 'Lost Zone');
-- The trial ground: its panel, level, rules, ranking, shop, sweep rewards and results.
INSERT INTO "Localication" VALUES ('prefabs_06_05', 'Trial Ground', 'Trial Ground', 'Trial Ground', 'Trial Ground', 'Trial Ground');
INSERT INTO "Localication" VALUES ('prefabs_17_03', 'Rules', 'Rules', 'Rules', 'Rules', 'Rules');
INSERT INTO "Localication" VALUES ('Dungeon_Text_004', 'Points: {0}', 'Points: {0}', 'Points: {0}', 'Points: {0}', 'Points: {0}');
INSERT INTO "Localication" VALUES ('Dungeon_Text_005', 'Rank: {0}', 'Rank: {0}', 'Rank: {0}', 'Rank: {0}', 'Rank: {0}');
INSERT INTO "Localication" VALUES ('Dungeon_Text_006', 'Ranking', 'Ranking', 'Ranking', 'Ranking', 'Ranking');
INSERT INTO "Localication" VALUES ('ShiLianChang_002', 'Highest level: {0}', 'Highest level: {0}', 'Highest level: {0}', 'Highest level: {0}', 'Highest level: {0}');
INSERT INTO "Localication" VALUES ('prefabs_06_01', 'Enter', 'Enter', 'Enter', 'Enter', 'Enter');
INSERT INTO "Localication" VALUES ('prefabs_06_03', 'Sweep', 'Sweep', 'Sweep', 'Sweep', 'Sweep');
INSERT INTO "Localication" VALUES ('prefabs_06_04', 'Sweep all', 'Sweep all', 'Sweep all', 'Sweep all', 'Sweep all');
INSERT INTO "Localication" VALUES ('Dungeon_Text_007', 'Gold: {0}', 'Gold: {0}', 'Gold: {0}', 'Gold: {0}', 'Gold: {0}');
INSERT INTO "Localication" VALUES ('Dungeon_Text_008', 'Drops:', 'Drops:', 'Drops:', 'Drops:', 'Drops:');
INSERT INTO "Localication" VALUES ('ShiLianChang_003', 'Trial Ground Rules', 'Trial Ground Rules', 'Trial Ground Rules', 'Trial Ground Rules', 'Trial Ground Rules');
INSERT INTO "Localication" VALUES ('Dungeon_Text_003', 'Win a level for points and items, then go on to the next. Sweep the levels you have reached. A reset starts again from the first level. Spend points in the trial shop.', 'Win a level for points and items, then go on to the next. Sweep the levels you have reached. A reset starts again from the first level. Spend points in the trial shop.', 'Win a level for points and items, then go on to the next. Sweep the levels you have reached. A reset starts again from the first level. Spend points in the trial shop.', 'Win a level for points and items, then go on to the next. Sweep the levels you have reached. A reset starts again from the first level. Spend points in the trial shop.', 'Win a level for points and items, then go on to the next. Sweep the levels you have reached. A reset starts again from the first level. Spend points in the trial shop.');
INSERT INTO "Localication" VALUES ('prefabs_07_01', 'Trial Ranking', 'Trial Ranking', 'Trial Ranking', 'Trial Ranking', 'Trial Ranking');
INSERT INTO "Localication" VALUES ('prefabs_07_02', 'Player', 'Player', 'Player', 'Player', 'Player');
INSERT INTO "Localication" VALUES ('prefabs_07_03', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_07_04', 'Level', 'Level', 'Level', 'Level', 'Level');
INSERT INTO "Localication" VALUES ('Dungeon_Text_002', 'Ranked by the highest level reached.', 'Ranked by the highest level reached.', 'Ranked by the highest level reached.', 'Ranked by the highest level reached.', 'Ranked by the highest level reached.');
INSERT INTO "Localication" VALUES ('ShiLianChang_004', 'Refresh cost: {0}', 'Refresh cost: {0}', 'Refresh cost: {0}', 'Refresh cost: {0}', 'Refresh cost: {0}');
INSERT INTO "Localication" VALUES ('prefabs_05_01', 'Sweep rewards', 'Sweep rewards', 'Sweep rewards', 'Sweep rewards', 'Sweep rewards');
INSERT INTO "Localication" VALUES ('prefabs_08_01', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue');
INSERT INTO "Localication" VALUES ('prefabs_09_01', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue');
-- The maze: its list, a maze's panel and its result's count.
INSERT INTO "Localication" VALUES ('prefabs_74_01', 'Maze', 'Maze', 'Maze', 'Maze', 'Maze');
INSERT INTO "Localication" VALUES ('maze_des_01', 'Pick a maze. Each has its tries a day.', 'Pick a maze. Each has its tries a day.', 'Pick a maze. Each has its tries a day.', 'Pick a maze. Each has its tries a day.', 'Pick a maze. Each has its tries a day.');
INSERT INTO "Localication" VALUES ('level_yongzhemigong_reset', 'Reset', 'Reset', 'Reset', 'Reset', 'Reset');
INSERT INTO "Localication" VALUES ('prefabs_73_01', 'Opens again in', 'Opens again in', 'Opens again in', 'Opens again in', 'Opens again in');
INSERT INTO "Localication" VALUES ('prefabs_73_02', 'Normal', 'Normal', 'Normal', 'Normal', 'Normal');
INSERT INTO "Localication" VALUES ('prefabs_73_03', 'Elite', 'Elite', 'Elite', 'Elite', 'Elite');
INSERT INTO "Localication" VALUES ('prefabs_73_04', 'Legend', 'Legend', 'Legend', 'Legend', 'Legend');
INSERT INTO "Localication" VALUES ('prefabs_73_05', 'Pick a difficulty.', 'Pick a difficulty.', 'Pick a difficulty.', 'Pick a difficulty.', 'Pick a difficulty.');
INSERT INTO "Localication" VALUES ('YongZheMiGong_Text_001', 'Goblins killed: {0}', 'Goblins killed: {0}', 'Goblins killed: {0}', 'Goblins killed: {0}', 'Goblins killed: {0}');
INSERT INTO "Localication" VALUES ('YongZheMiGong_Text_002', 'Giants killed: {0}', 'Giants killed: {0}', 'Giants killed: {0}', 'Giants killed: {0}', 'Giants killed: {0}');
-- The world boss: its panel, ranking and result.
INSERT INTO "Localication" VALUES ('prefabs_98_03', 'World Boss', 'World Boss', 'World Boss', 'World Boss', 'World Boss');
INSERT INTO "Localication" VALUES ('prefabs_98_02', 'Challenge', 'Challenge', 'Challenge', 'Challenge', 'Challenge');
INSERT INTO "Localication" VALUES ('prefabs_98_01', 'Ranking', 'Ranking', 'Ranking', 'Ranking', 'Ranking');
INSERT INTO "Localication" VALUES ('TheWorldBOSS_text_001', 'Each fight pays gold.', 'Each fight pays gold.', 'Each fight pays gold.', 'Each fight pays gold.', 'Each fight pays gold.');
INSERT INTO "Localication" VALUES ('TheWorldBOSS_text_002', 'Open from {0} to {1}', 'Open from {0} to {1}', 'Open from {0} to {1}', 'Open from {0} to {1}', 'Open from {0} to {1}');
INSERT INTO "Localication" VALUES ('TheWorldBOSS_text_003', 'All players fight the same boss.', 'All players fight the same boss.', 'All players fight the same boss.', 'All players fight the same boss.', 'All players fight the same boss.');
INSERT INTO "Localication" VALUES ('TheWorldBOSS_text_004', 'Your damage counts toward the day''s ranking.', 'Your damage counts toward the day''s ranking.', 'Your damage counts toward the day''s ranking.', 'Your damage counts toward the day''s ranking.', 'Your damage counts toward the day''s ranking.');
INSERT INTO "Localication" VALUES ('prefabs_99_01', 'World Boss Ranking', 'World Boss Ranking', 'World Boss Ranking', 'World Boss Ranking', 'World Boss Ranking');
INSERT INTO "Localication" VALUES ('prefabs_99_02', 'Player', 'Player', 'Player', 'Player', 'Player');
INSERT INTO "Localication" VALUES ('prefabs_99_03', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_99_04', 'Damage', 'Damage', 'Damage', 'Damage', 'Damage');
INSERT INTO "Localication" VALUES ('prefabs_99_05', 'Ranked by total damage.', 'Ranked by total damage.', 'Ranked by total damage.', 'Ranked by total damage.', 'Ranked by total damage.');
INSERT INTO "Localication" VALUES ('TheWorldBOSS_text_005', 'Today''s boss fights', 'Today''s boss fights', 'Today''s boss fights', 'Today''s boss fights', 'Today''s boss fights');
INSERT INTO "Localication" VALUES ('prefabs_100_01', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue', 'Tap to continue');
-- The expedition: its road, rules, chest, shop and the line-up's fallen heroes.
INSERT INTO "Localication" VALUES ('prefabs_Expedition_01', 'Difficulty', 'Difficulty', 'Difficulty', 'Difficulty', 'Difficulty');
INSERT INTO "Localication" VALUES ('prefabs_Expedition_02', 'Rules', 'Rules', 'Rules', 'Rules', 'Rules');
INSERT INTO "Localication" VALUES ('prefabs_Expedition_03', 'Exchange', 'Exchange', 'Exchange', 'Exchange', 'Exchange');
INSERT INTO "Localication" VALUES ('prefabs_Expedition_05', 'Reset', 'Reset', 'Reset', 'Reset', 'Reset');
INSERT INTO "Localication" VALUES ('ranshaoyuanzheng_001', 'Expedition complete', 'Expedition complete', 'Expedition complete', 'Expedition complete', 'Expedition complete');
INSERT INTO "Localication" VALUES ('prefabs_34_01', 'Rules', 'Rules', 'Rules', 'Rules', 'Rules');
INSERT INTO "Localication" VALUES ('prefabs_Expedition_07', 'Win each fight on the road to go on; a chest pays expedition coins. Your heroes keep the health they have left. A reset starts the road over. Spend the coins in the exchange.', 'Win each fight on the road to go on; a chest pays expedition coins. Your heroes keep the health they have left. A reset starts the road over. Spend the coins in the exchange.', 'Win each fight on the road to go on; a chest pays expedition coins. Your heroes keep the health they have left. A reset starts the road over. Spend the coins in the exchange.', 'Win each fight on the road to go on; a chest pays expedition coins. Your heroes keep the health they have left. A reset starts the road over. Spend the coins in the exchange.', 'Win each fight on the road to go on; a chest pays expedition coins. Your heroes keep the health they have left. A reset starts the road over. Spend the coins in the exchange.');
INSERT INTO "Localication" VALUES ('yuanzheng_004', 'Expedition chest', 'Expedition chest', 'Expedition chest', 'Expedition chest', 'Expedition chest');
INSERT INTO "Localication" VALUES ('yuanzheng_001', 'Close', 'Close', 'Close', 'Close', 'Close');
INSERT INTO "Localication" VALUES ('yuanzheng_002', 'Open again', 'Open again', 'Open again', 'Open again', 'Open again');
INSERT INTO "Localication" VALUES ('ExpeditionShop_001', 'Restocks automatically', 'Restocks automatically', 'Restocks automatically', 'Restocks automatically', 'Restocks automatically');
INSERT INTO "Localication" VALUES ('ExpeditionShop_002', 'Refresh cost: {0}', 'Refresh cost: {0}', 'Refresh cost: {0}', 'Refresh cost: {0}', 'Refresh cost: {0}');
INSERT INTO "Localication" VALUES ('yuanzheng_005', 'Fallen', 'Fallen', 'Fallen', 'Fallen', 'Fallen');
