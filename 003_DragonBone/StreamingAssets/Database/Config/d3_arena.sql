-- The challenge ladder's and the coliseum's words (Localication): their panels, editors, stores, rules and results.
-- The ladder (ChallengePanel): its title (the round), its labels and buttons, the first-place reward's absence.
INSERT INTO "Localication" VALUES ('ArenaText_013', 'Ladder round {0}', 'Ladder round {0}', 'Ladder round {0}', 'Ladder round {0}', 'Ladder round {0}');
INSERT INTO "Localication" VALUES ('prefabs_17_01', 'Challenge the roles of your league.', 'Challenge the roles of your league.', 'Challenge the roles of your league.', 'Challenge the roles of your league.', 'Challenge the roles of your league.');
INSERT INTO "Localication" VALUES ('prefabs_17_02', 'League scores', 'League scores', 'League scores', 'League scores', 'League scores');
INSERT INTO "Localication" VALUES ('prefabs_17_05', 'Challenge', 'Challenge', 'Challenge', 'Challenge', 'Challenge');
INSERT INTO "Localication" VALUES ('prefabs_17_06', 'Challenges left', 'Challenges left', 'Challenges left', 'Challenges left', 'Challenges left');
INSERT INTO "Localication" VALUES ('prefabs_17_07', 'Cooldown', 'Cooldown', 'Cooldown', 'Cooldown', 'Cooldown');
INSERT INTO "Localication" VALUES ('prefabs_17_08', 'Store', 'Store', 'Store', 'Store', 'Store');
INSERT INTO "Localication" VALUES ('prefabs_17_09', 'Honour', 'Honour', 'Honour', 'Honour', 'Honour');
INSERT INTO "Localication" VALUES ('prefabs_17_10', 'My info', 'My info', 'My info', 'My info', 'My info');
INSERT INTO "Localication" VALUES ('prefabs_17_11', 'Win rate', 'Win rate', 'Win rate', 'Win rate', 'Win rate');
INSERT INTO "Localication" VALUES ('prefabs_17_12', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_17_13', 'Score', 'Score', 'Score', 'Score', 'Score');
INSERT INTO "Localication" VALUES ('prefabs_15_02', 'League', 'League', 'League', 'League', 'League');
INSERT INTO "Localication" VALUES ('jingjichang_003', 'No first-place reward.', 'No first-place reward.', 'No first-place reward.', 'No first-place reward.', 'No first-place reward.');
-- The ladder's list entry (LookInfoLayer), rules, win panel and the reports of challenges against the role.
INSERT INTO "Localication" VALUES ('prefabs_23_01', 'View info', 'View info', 'View info', 'View info', 'View info');
INSERT INTO "Localication" VALUES ('prefabs_23_02', 'Challenge', 'Challenge', 'Challenge', 'Challenge', 'Challenge');
INSERT INTO "Localication" VALUES ('prefabs_18_01', 'Ladder rules', 'Ladder rules', 'Ladder rules', 'Ladder rules', 'Ladder rules');
INSERT INTO "Localication" VALUES ('ArenaText_010', 'Challenge the roles of your league. A win adds to your score and pays honour. Each league pays a daily and a weekly award. After a challenge, the next one cools down.', 'Challenge the roles of your league. A win adds to your score and pays honour. Each league pays a daily and a weekly award. After a challenge, the next one cools down.', 'Challenge the roles of your league. A win adds to your score and pays honour. Each league pays a daily and a weekly award. After a challenge, the next one cools down.', 'Challenge the roles of your league. A win adds to your score and pays honour. Each league pays a daily and a weekly award. After a challenge, the next one cools down.', 'Challenge the roles of your league. A win adds to your score and pays honour. Each league pays a daily and a weekly award. After a challenge, the next one cools down.');
INSERT INTO "Localication" VALUES ('prefabs_16_01', 'Tap to go on.', 'Tap to go on.', 'Tap to go on.', 'Tap to go on.', 'Tap to go on.');
INSERT INTO "Localication" VALUES ('JingJiZhanBao_003', '{0} beat you. Rank: {1}', '{0} beat you. Rank: {1}', '{0} beat you. Rank: {1}', '{0} beat you. Rank: {1}', '{0} beat you. Rank: {1}');
INSERT INTO "Localication" VALUES ('JingJiZhanBao_004', 'You held off {0}. Rank: {1}', 'You held off {0}. Rank: {1}', 'You held off {0}. Rank: {1}', 'You held off {0}. Rank: {1}', 'You held off {0}. Rank: {1}');
-- The ladder's award rule (ChallengeAwardRule): its headings and the leagues' names (Arena, 410000001 on).
INSERT INTO "Localication" VALUES ('prefabs_15_03', 'League rewards', 'League rewards', 'League rewards', 'League rewards', 'League rewards');
INSERT INTO "Localication" VALUES ('prefabs_15_01', 'Score needed', 'Score needed', 'Score needed', 'Score needed', 'Score needed');
INSERT INTO "Localication" VALUES ('Arena_Name_2', 'Iron', 'Iron', 'Iron', 'Iron', 'Iron');
INSERT INTO "Localication" VALUES ('Arena_Name_3', 'Silver', 'Silver', 'Silver', 'Silver', 'Silver');
INSERT INTO "Localication" VALUES ('Arena_Name_4', 'Gold', 'Gold', 'Gold', 'Gold', 'Gold');
INSERT INTO "Localication" VALUES ('Arena_Name_5', 'Platinum', 'Platinum', 'Platinum', 'Platinum', 'Platinum');
INSERT INTO "Localication" VALUES ('Arena_Name_6', 'Diamond', 'Diamond', 'Diamond', 'Diamond', 'Diamond');
-- The stores of the ladder and the coliseum: the refresh, its price and the time to the next (hours, minutes, seconds).
INSERT INTO "Localication" VALUES ('prefabs_20_01', 'Refresh', 'Refresh', 'Refresh', 'Refresh', 'Refresh');
INSERT INTO "Localication" VALUES ('HonourShop_001', 'The wares refresh over time.', 'The wares refresh over time.', 'The wares refresh over time.', 'The wares refresh over time.', 'The wares refresh over time.');
INSERT INTO "Localication" VALUES ('HonourShop_002', 'Refresh: {0} honour', 'Refresh: {0} honour', 'Refresh: {0} honour', 'Refresh: {0} honour', 'Refresh: {0} honour');
INSERT INTO "Localication" VALUES ('JueDouShop_001', 'The wares refresh over time.', 'The wares refresh over time.', 'The wares refresh over time.', 'The wares refresh over time.', 'The wares refresh over time.');
INSERT INTO "Localication" VALUES ('JueDouShop_002', 'Refresh: {0} holy fire', 'Refresh: {0} holy fire', 'Refresh: {0} holy fire', 'Refresh: {0} holy fire', 'Refresh: {0} holy fire');
INSERT INTO "Localication" VALUES ('MysteryShop_001', 'Refresh in {0}h {1}m {2}s', 'Refresh in {0}h {1}m {2}s', 'Refresh in {0}h {1}m {2}s', 'Refresh in {0}h {1}m {2}s', 'Refresh in {0}h {1}m {2}s');
-- The coliseum (ColiseumPanel): its labels and buttons, its rules.
INSERT INTO "Localication" VALUES ('prefabs_33_29', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum');
INSERT INTO "Localication" VALUES ('prefabs_33_01', 'Beat a higher-ranked role to take its rank.', 'Beat a higher-ranked role to take its rank.', 'Beat a higher-ranked role to take its rank.', 'Beat a higher-ranked role to take its rank.', 'Beat a higher-ranked role to take its rank.');
INSERT INTO "Localication" VALUES ('prefabs_33_02', 'Tries left today', 'Tries left today', 'Tries left today', 'Tries left today', 'Tries left today');
INSERT INTO "Localication" VALUES ('prefabs_33_03', 'Change opponents', 'Change opponents', 'Change opponents', 'Change opponents', 'Change opponents');
INSERT INTO "Localication" VALUES ('prefabs_33_04', 'Store', 'Store', 'Store', 'Store', 'Store');
INSERT INTO "Localication" VALUES ('prefabs_33_05', 'Next challenge in', 'Next challenge in', 'Next challenge in', 'Next challenge in', 'Next challenge in');
INSERT INTO "Localication" VALUES ('prefabs_33_06', 'Team', 'Team', 'Team', 'Team', 'Team');
INSERT INTO "Localication" VALUES ('prefabs_33_07', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_33_12', 'Average fight capacity', 'Average fight capacity', 'Average fight capacity', 'Average fight capacity', 'Average fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_33_13', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_33_18', 'Defence teams', 'Defence teams', 'Defence teams', 'Defence teams', 'Defence teams');
INSERT INTO "Localication" VALUES ('prefabs_33_19', 'Tap the teams to edit them', 'Tap the teams to edit them', 'Tap the teams to edit them', 'Tap the teams to edit them', 'Tap the teams to edit them');
INSERT INTO "Localication" VALUES ('prefabs_33_20', 'Collect', 'Collect', 'Collect', 'Collect', 'Collect');
INSERT INTO "Localication" VALUES ('prefabs_33_21', 'Your rank pays', 'Your rank pays', 'Your rank pays', 'Your rank pays', 'Your rank pays');
INSERT INTO "Localication" VALUES ('prefabs_33_22', 'Ready to collect', 'Ready to collect', 'Ready to collect', 'Ready to collect', 'Ready to collect');
INSERT INTO "Localication" VALUES ('prefabs_33_23', 'My info', 'My info', 'My info', 'My info', 'My info');
INSERT INTO "Localication" VALUES ('prefabs_33_24', 'Wins', 'Wins', 'Wins', 'Wins', 'Wins');
INSERT INTO "Localication" VALUES ('prefabs_33_25', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_33_26', 'Average fight capacity', 'Average fight capacity', 'Average fight capacity', 'Average fight capacity', 'Average fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_33_27', 'Rules', 'Rules', 'Rules', 'Rules', 'Rules');
INSERT INTO "Localication" VALUES ('prefabs_33_28', 'Ranking', 'Ranking', 'Ranking', 'Ranking', 'Ranking');
INSERT INTO "Localication" VALUES ('JueDouText_006', 'Challenge', 'Challenge', 'Challenge', 'Challenge', 'Challenge');
INSERT INTO "Localication" VALUES ('JueDouText_007', 'Locked', 'Locked', 'Locked', 'Locked', 'Locked');
INSERT INTO "Localication" VALUES ('JueDouText_001', 'Set three defence teams. A challenge is three rounds, team against team: two won rounds win the fight. Beat a higher-ranked role to take its rank. Your rank pays holy fire every hour; collect it here.', 'Set three defence teams. A challenge is three rounds, team against team: two won rounds win the fight. Beat a higher-ranked role to take its rank. Your rank pays holy fire every hour; collect it here.', 'Set three defence teams. A challenge is three rounds, team against team: two won rounds win the fight. Beat a higher-ranked role to take its rank. Your rank pays holy fire every hour; collect it here.', 'Set three defence teams. A challenge is three rounds, team against team: two won rounds win the fight. Beat a higher-ranked role to take its rank. Your rank pays holy fire every hour; collect it here.', 'Set three defence teams. A challenge is three rounds, team against team: two won rounds win the fight. Beat a higher-ranked role to take its rank. Your rank pays holy fire every hour; collect it here.');
-- The coliseum's opponents (ColiseumEnemyPanel, its targets) and an opponent's info (LookTargetColiseumInfo).
INSERT INTO "Localication" VALUES ('prefabs_32_02', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_32_03', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_38_01', 'Team', 'Team', 'Team', 'Team', 'Team');
INSERT INTO "Localication" VALUES ('prefabs_38_04', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_38_05', 'Wins', 'Wins', 'Wins', 'Wins', 'Wins');
-- The coliseum's attack editor (AttackQueueEditPanel; its second team's tab takes prefabs_30_04, its third prefabs_30_03).
INSERT INTO "Localication" VALUES ('prefabs_30_01', 'Start', 'Start', 'Start', 'Start', 'Start');
INSERT INTO "Localication" VALUES ('prefabs_30_02', 'Team 1', 'Team 1', 'Team 1', 'Team 1', 'Team 1');
INSERT INTO "Localication" VALUES ('prefabs_30_04', 'Team 2', 'Team 2', 'Team 2', 'Team 2', 'Team 2');
INSERT INTO "Localication" VALUES ('prefabs_30_03', 'Team 3', 'Team 3', 'Team 3', 'Team 3', 'Team 3');
INSERT INTO "Localication" VALUES ('prefabs_30_05', 'Next team', 'Next team', 'Next team', 'Next team', 'Next team');
INSERT INTO "Localication" VALUES ('prefabs_30_06', 'All', 'All', 'All', 'All', 'All');
INSERT INTO "Localication" VALUES ('prefabs_30_07', 'Support', 'Support', 'Support', 'Support', 'Support');
INSERT INTO "Localication" VALUES ('prefabs_30_08', 'Damage', 'Damage', 'Damage', 'Damage', 'Damage');
INSERT INTO "Localication" VALUES ('prefabs_30_09', 'Tank', 'Tank', 'Tank', 'Tank', 'Tank');
INSERT INTO "Localication" VALUES ('prefabs_30_10', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_30_11', 'Final skill', 'Final skill', 'Final skill', 'Final skill', 'Final skill');
INSERT INTO "Localication" VALUES ('prefabs_30_12', 'Enemy final skill', 'Enemy final skill', 'Enemy final skill', 'Enemy final skill', 'Enemy final skill');
INSERT INTO "Localication" VALUES ('prefabs_30_13', 'Enemy team', 'Enemy team', 'Enemy team', 'Enemy team', 'Enemy team');
-- The coliseum's defence editor (DefenseQueueEditPanel; its second team's tab takes prefabs_36_11, its third prefabs_36_10).
INSERT INTO "Localication" VALUES ('prefabs_36_01', 'Confirm', 'Confirm', 'Confirm', 'Confirm', 'Confirm');
INSERT INTO "Localication" VALUES ('prefabs_36_09', 'Team 1', 'Team 1', 'Team 1', 'Team 1', 'Team 1');
INSERT INTO "Localication" VALUES ('prefabs_36_11', 'Team 2', 'Team 2', 'Team 2', 'Team 2', 'Team 2');
INSERT INTO "Localication" VALUES ('prefabs_36_10', 'Team 3', 'Team 3', 'Team 3', 'Team 3', 'Team 3');
INSERT INTO "Localication" VALUES ('prefabs_36_02', 'Next team', 'Next team', 'Next team', 'Next team', 'Next team');
INSERT INTO "Localication" VALUES ('prefabs_36_03', 'All', 'All', 'All', 'All', 'All');
INSERT INTO "Localication" VALUES ('prefabs_36_04', 'Support', 'Support', 'Support', 'Support', 'Support');
INSERT INTO "Localication" VALUES ('prefabs_36_05', 'Damage', 'Damage', 'Damage', 'Damage', 'Damage');
INSERT INTO "Localication" VALUES ('prefabs_36_06', 'Tank', 'Tank', 'Tank', 'Tank', 'Tank');
INSERT INTO "Localication" VALUES ('prefabs_36_07', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
INSERT INTO "Localication" VALUES ('prefabs_36_08', 'Final skill', 'Final skill', 'Final skill', 'Final skill', 'Final skill');
-- The coliseum's final result (ArenaFinalResultPanel) and its ranking (ColisuemRankPanel).
INSERT INTO "Localication" VALUES ('prefabs_10_01', 'Final result', 'Final result', 'Final result', 'Final result', 'Final result');
INSERT INTO "Localication" VALUES ('prefabs_10_03', 'You', 'You', 'You', 'You', 'You');
INSERT INTO "Localication" VALUES ('prefabs_10_02', 'Enemy', 'Enemy', 'Enemy', 'Enemy', 'Enemy');
INSERT INTO "Localication" VALUES ('prefabs_10_04', 'Team', 'Team', 'Team', 'Team', 'Team');
INSERT INTO "Localication" VALUES ('prefabs_35_01', 'Coliseum ranking', 'Coliseum ranking', 'Coliseum ranking', 'Coliseum ranking', 'Coliseum ranking');
INSERT INTO "Localication" VALUES ('prefabs_35_02', 'Player', 'Player', 'Player', 'Player', 'Player');
INSERT INTO "Localication" VALUES ('prefabs_35_03', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_35_04', 'Wins', 'Wins', 'Wins', 'Wins', 'Wins');
