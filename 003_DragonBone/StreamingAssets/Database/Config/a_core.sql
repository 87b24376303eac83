-- Energy as a bag item (type 10, subtype 3 = ResourceType.ENERGY) beside the gold and token of c_items.sql,
-- under the next id of the money series (120600001 gold, 120601001 token).
INSERT INTO "Item" VALUES (120602001, 'Item_Name_9004', '', 'Item', 'Energy', 0, '', 10, 3, 4, 0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 12);
-- The guild (MaimSceneMenuType 10) opens at corps level 2: game event LevelUpCorps (EventMode 1) with condition 2.
INSERT INTO "GameEvent" VALUES (9101, 1, 0, 2);
INSERT INTO "Mercenary" VALUES (9101, 2, 9101, 10, 0, 'Unlock_Name_Guild', '', 210000121, 'Unlock_Name_Guild', '', '', 'Unlock_Desc1_Guild', 'Unlock_Desc2_Guild', 1);
-- A shortcut to the guild (JumpSystem = PanelType.Guild 10), gated by that Mercenary row.
INSERT INTO "JumpInterface" VALUES (9101, 10, 0, 0, 0, 9101);
-- The VIP gifts (activities 170001001-170001010, VIP level i claims gift i, Condition1; gold and 10 tokens, the two prizes the VIP panel shows), whose unclaimed state the
-- main scene's VIP button marks on entry.
INSERT INTO "Activity" VALUES (170001001, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 1, 0, '', '', 120600001, 100, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001002, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 2, 0, '', '', 120600001, 200, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001003, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 3, 0, '', '', 120600001, 300, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001004, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 4, 0, '', '', 120600001, 400, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001005, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 5, 0, '', '', 120600001, 500, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001006, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 6, 0, '', '', 120600001, 600, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001007, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 7, 0, '', '', 120600001, 700, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001008, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 8, 0, '', '', 120600001, 800, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001009, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 9, 0, '', '', 120600001, 900, 120601001, 10, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170001010, 2, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 10, 0, '', '', 120600001, 1000, 120601001, 10, 0, 0, 0, 0);
-- The coliseum (MaimSceneMenuType.Coliseum 40) opens at corps level 2 too (game event LevelUpCorps, condition 2); its
-- main-scene button refuses a lower role with message 210000121.
INSERT INTO "GameEvent" VALUES (9102, 1, 0, 2);
INSERT INTO "Mercenary" VALUES (9102, 2, 9102, 40, 0, 'Unlock_Name_Coliseum', '', 210000121, 'Unlock_Name_Coliseum', '', '', 'Unlock_Desc1_Coliseum', 'Unlock_Desc2_Coliseum', 1);
INSERT INTO "Message" VALUES (210000121, 1, 1, '', '', 'OK', '', 0, 'Msg_SystemLocked');
-- The two energy gifts of the day (activity type 8, hour windows 12:00-14:00 and 18:00-20:00, energy each time), which
-- the main scene's benefit button marks.
INSERT INTO "Activity" VALUES (170008001, 8, 1, 1, 'Activity_Title_1', '1200', '1400', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 0, 0, '', '', 120602001, 50, 0, 0, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170008002, 8, 1, 1, 'Activity_Title_1', '1800', '2000', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 0, 0, '', '', 120602001, 50, 0, 0, 0, 0, 0, 0);
-- The corps levels 2 to 10 (the guild and the coliseum open at 2), each with the level's experience
-- to the next and its gold dig (level 1 in c4_items.sql).
INSERT INTO "MercenaryExp" VALUES (2, 2, 200, 1000);
INSERT INTO "MercenaryExp" VALUES (3, 3, 300, 1500);
INSERT INTO "MercenaryExp" VALUES (4, 4, 400, 2000);
INSERT INTO "MercenaryExp" VALUES (5, 5, 500, 2500);
INSERT INTO "MercenaryExp" VALUES (6, 6, 600, 3000);
INSERT INTO "MercenaryExp" VALUES (7, 7, 700, 3500);
INSERT INTO "MercenaryExp" VALUES (8, 8, 800, 4000);
INSERT INTO "MercenaryExp" VALUES (9, 9, 900, 4500);
INSERT INTO "MercenaryExp" VALUES (10, 10, 1000, 5000);
-- The start, login, register and server select: the panels' labels and buttons, the server states and the notice.
INSERT INTO "Localication" VALUES ('Button_Login_001', 'Enter game', 'Enter game', 'Enter game', 'Enter game', 'Enter game');
INSERT INTO "Localication" VALUES ('Button_Login_002', 'Play as guest', 'Play as guest', 'Play as guest', 'Play as guest', 'Play as guest');
INSERT INTO "Localication" VALUES ('Button_Login_004', 'Register', 'Register', 'Register', 'Register', 'Register');
INSERT INTO "Localication" VALUES ('Button_Login_005', 'Switch account', 'Switch account', 'Switch account', 'Switch account', 'Switch account');
INSERT INTO "Localication" VALUES ('Button_Login_006', 'Bind account', 'Bind account', 'Bind account', 'Bind account', 'Bind account');
INSERT INTO "Localication" VALUES ('Button_Login_007', 'Log in', 'Log in', 'Log in', 'Log in', 'Log in');
INSERT INTO "Localication" VALUES ('Button_Login_008', 'Cancel', 'Cancel', 'Cancel', 'Cancel', 'Cancel');
INSERT INTO "Localication" VALUES ('Button_Login_009', 'Register', 'Register', 'Register', 'Register', 'Register');
INSERT INTO "Localication" VALUES ('Button_Login_011', 'Bind', 'Bind', 'Bind', 'Bind', 'Bind');
INSERT INTO "Localication" VALUES ('Txt_Login_001', 'Account', 'Account', 'Account', 'Account', 'Account');
INSERT INTO "Localication" VALUES ('Txt_Login_002', 'Password', 'Password', 'Password', 'Password', 'Password');
INSERT INTO "Localication" VALUES ('Txt_Login_003', 'Confirm password', 'Confirm password', 'Confirm password', 'Confirm password', 'Confirm password');
INSERT INTO "Localication" VALUES ('Txt_Login_004', 'Play as a guest, or log in with an account.', 'Play as a guest, or log in with an account.', 'Play as a guest, or log in with an account.', 'Play as a guest, or log in with an account.', 'Play as a guest, or log in with an account.');
INSERT INTO "Localication" VALUES ('Txt_Login_005', 'You play as a guest. Bind an account to keep your role.', 'You play as a guest. Bind an account to keep your role.', 'You play as a guest. Bind an account to keep your role.', 'You play as a guest. Bind an account to keep your role.', 'You play as a guest. Bind an account to keep your role.');
INSERT INTO "Localication" VALUES ('Txt_Login_006', 'Log in with an account', 'Log in with an account', 'Log in with an account', 'Log in with an account', 'Log in with an account');
INSERT INTO "Localication" VALUES ('prefabs_57_05', 'Register', 'Register', 'Register', 'Register', 'Register');
INSERT INTO "Localication" VALUES ('prefabs_59_03', 'Save password', 'Save password', 'Save password', 'Save password', 'Save password');
INSERT INTO "Localication" VALUES ('prefabs_61_01', 'OK', 'OK', 'OK', 'OK', 'OK');
INSERT INTO "Localication" VALUES ('Game_GongGao_001', 'Notice', 'Notice', 'Notice', 'Notice', 'Notice');
INSERT INTO "Localication" VALUES ('prefabs_62_01', 'Last server', 'Last server', 'Last server', 'Last server', 'Last server');
INSERT INTO "Localication" VALUES ('prefabs_62_02', 'Servers', 'Servers', 'Servers', 'Servers', 'Servers');
INSERT INTO "Localication" VALUES ('ServerState_001', 'Open', 'Open', 'Open', 'Open', 'Open');
INSERT INTO "Localication" VALUES ('ServerState_002', 'Recommended', 'Recommended', 'Recommended', 'Recommended', 'Recommended');
INSERT INTO "Localication" VALUES ('ServerState_003', 'Maintenance', 'Maintenance', 'Maintenance', 'Maintenance', 'Maintenance');
INSERT INTO "Localication" VALUES ('prefabs_63_01', 'Start', 'Start', 'Start', 'Start', 'Start');
INSERT INTO "Localication" VALUES ('prefabs_63_02', 'Pick a server and start.', 'Pick a server and start.', 'Pick a server and start.', 'Pick a server and start.', 'Pick a server and start.');
INSERT INTO "Localication" VALUES ('ROLE_SELECT_MAGE_DESC', 'A spell caster.', 'A spell caster.', 'A spell caster.', 'A spell caster.', 'A spell caster.');
INSERT INTO "Localication" VALUES ('ROLE_SELECT_RANGER_DESC', 'Strikes from afar.', 'Strikes from afar.', 'Strikes from afar.', 'Strikes from afar.', 'Strikes from afar.');
INSERT INTO "Localication" VALUES ('ROLE_SELECT_WORRIOR_DESC', 'A sword fighter.', 'A sword fighter.', 'A sword fighter.', 'A sword fighter.', 'A sword fighter.');
-- The main menu: the buildings' names, the profile button, the server time and the amounts shortened to units
-- (amount + unit: 5 x10K is 50000).
INSERT INTO "Localication" VALUES ('prefabs_66_01', 'Corps', 'Corps', 'Corps', 'Corps', 'Corps');
INSERT INTO "Localication" VALUES ('prefabs_66_02', 'Challenge', 'Challenge', 'Challenge', 'Challenge', 'Challenge');
INSERT INTO "Localication" VALUES ('prefabs_66_03', 'Prayer', 'Prayer', 'Prayer', 'Prayer', 'Prayer');
INSERT INTO "Localication" VALUES ('prefabs_66_04', 'Blacksmith', 'Blacksmith', 'Blacksmith', 'Blacksmith', 'Blacksmith');
INSERT INTO "Localication" VALUES ('prefabs_66_05', 'Tower', 'Tower', 'Tower', 'Tower', 'Tower');
INSERT INTO "Localication" VALUES ('prefabs_66_06', 'Arcade', 'Arcade', 'Arcade', 'Arcade', 'Arcade');
INSERT INTO "Localication" VALUES ('prefabs_66_07', 'World Boss', 'World Boss', 'World Boss', 'World Boss', 'World Boss');
INSERT INTO "Localication" VALUES ('prefabs_66_08', 'Maze', 'Maze', 'Maze', 'Maze', 'Maze');
INSERT INTO "Localication" VALUES ('prefabs_66_09', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum');
INSERT INTO "Localication" VALUES ('ranshaoyuanzheng', 'Expedition', 'Expedition', 'Expedition', 'Expedition', 'Expedition');
INSERT INTO "Localication" VALUES ('Server_Time', 'Server time', 'Server time', 'Server time', 'Server time', 'Server time');
INSERT INTO "Localication" VALUES ('GoldSymbols_01', ' x10K ', ' x10K ', ' x10K ', ' x10K ', ' x10K ');
INSERT INTO "Localication" VALUES ('GoldSymbols_02', ' x100M ', ' x100M ', ' x100M ', ' x100M ', ' x100M ');
-- The profile (corps info, rename, head icons), the corps level-up, the settings and the support mail.
INSERT INTO "Localication" VALUES ('prefabs_76_01', 'Corps level', 'Corps level', 'Corps level', 'Corps level', 'Corps level');
INSERT INTO "Localication" VALUES ('prefabs_76_02', 'Corps exp', 'Corps exp', 'Corps exp', 'Corps exp', 'Corps exp');
INSERT INTO "Localication" VALUES ('prefabs_76_03', 'Strengthen cap / hero level cap', 'Strengthen cap / hero level cap', 'Strengthen cap / hero level cap', 'Strengthen cap / hero level cap', 'Strengthen cap / hero level cap');
INSERT INTO "Localication" VALUES ('Rename_001', 'Rename', 'Rename', 'Rename', 'Rename', 'Rename');
INSERT INTO "Localication" VALUES ('Rehead_001', 'Change icon', 'Change icon', 'Change icon', 'Change icon', 'Change icon');
INSERT INTO "Localication" VALUES ('Rename_002', 'Rename', 'Rename', 'Rename', 'Rename', 'Rename');
INSERT INTO "Localication" VALUES ('Rename_003', 'Enter a new name', 'Enter a new name', 'Enter a new name', 'Enter a new name', 'Enter a new name');
INSERT INTO "Localication" VALUES ('Rename_004', 'Cost:', 'Cost:', 'Cost:', 'Cost:', 'Cost:');
INSERT INTO "Localication" VALUES ('Rename_005', 'Confirm', 'Confirm', 'Confirm', 'Confirm', 'Confirm');
INSERT INTO "Localication" VALUES ('Rehead_002', 'Icons', 'Icons', 'Icons', 'Icons', 'Icons');
INSERT INTO "Localication" VALUES ('Rehead_003', 'Heroes', 'Heroes', 'Heroes', 'Heroes', 'Heroes');
INSERT INTO "Localication" VALUES ('Rehead_004', 'Head icons', 'Head icons', 'Head icons', 'Head icons', 'Head icons');
INSERT INTO "Localication" VALUES ('Rehead_005', 'Hero heads', 'Hero heads', 'Hero heads', 'Hero heads', 'Hero heads');
INSERT INTO "Localication" VALUES ('message_error_00120', 'Unlocking it takes {0} {1}.', 'Unlocking it takes {0} {1}.', 'Unlocking it takes {0} {1}.', 'Unlocking it takes {0} {1}.', 'Unlocking it takes {0} {1}.');
INSERT INTO "Localication" VALUES ('prefabs_75_01', 'Corps level up!', 'Corps level up!', 'Corps level up!', 'Corps level up!', 'Corps level up!');
INSERT INTO "Localication" VALUES ('ShengJi_001', 'Corps level', 'Corps level', 'Corps level', 'Corps level', 'Corps level');
INSERT INTO "Localication" VALUES ('ShengJi_002', 'Energy', 'Energy', 'Energy', 'Energy', 'Energy');
INSERT INTO "Localication" VALUES ('ShengJi_003', 'Max energy', 'Max energy', 'Max energy', 'Max energy', 'Max energy');
INSERT INTO "Localication" VALUES ('ShengJi_004', 'Hero level cap', 'Hero level cap', 'Hero level cap', 'Hero level cap', 'Hero level cap');
INSERT INTO "Localication" VALUES ('Sound_On', 'Sound: on', 'Sound: on', 'Sound: on', 'Sound: on', 'Sound: on');
INSERT INTO "Localication" VALUES ('Sound_Off', 'Sound: off', 'Sound: off', 'Sound: off', 'Sound: off', 'Sound: off');
INSERT INTO "Localication" VALUES ('prefabs_logout_01', 'Log out', 'Log out', 'Log out', 'Log out', 'Log out');
INSERT INTO "Localication" VALUES ('ServiceMailText', 'Write to support', 'Write to support', 'Write to support', 'Write to support', 'Write to support');
INSERT INTO "Localication" VALUES ('prefabs_102_01', 'Energy', 'Energy', 'Energy', 'Energy', 'Energy');
INSERT INTO "Localication" VALUES ('PN_RechargeEnergy', 'Your energy is full.', 'Your energy is full.', 'Your energy is full.', 'Your energy is full.', 'Your energy is full.');
INSERT INTO "Localication" VALUES ('PN_FreeEnergyNoon', 'Free energy is ready until 14:00.', 'Free energy is ready until 14:00.', 'Free energy is ready until 14:00.', 'Free energy is ready until 14:00.', 'Free energy is ready until 14:00.');
INSERT INTO "Localication" VALUES ('PN_FreeEnergyDush', 'Free energy is ready until 20:00.', 'Free energy is ready until 20:00.', 'Free energy is ready until 20:00.', 'Free energy is ready until 20:00.', 'Free energy is ready until 20:00.');
-- The pop-ups: message box buttons, the award box, the next system to open (its name, what it does, where it is entered)
-- and a talent skill opened.
INSERT INTO "Localication" VALUES ('prefabs_80_01', 'OK', 'OK', 'OK', 'OK', 'OK');
INSERT INTO "Localication" VALUES ('prefabs_80_02', 'Cancel', 'Cancel', 'Cancel', 'Cancel', 'Cancel');
INSERT INTO "Localication" VALUES ('prefabs_11_01', 'OK', 'OK', 'OK', 'OK', 'OK');
INSERT INTO "Localication" VALUES ('Unlock_001', 'Opens at corps level {0}', 'Opens at corps level {0}', 'Opens at corps level {0}', 'Opens at corps level {0}', 'Opens at corps level {0}');
INSERT INTO "Localication" VALUES ('Unlock_Name_Guild', 'Guild', 'Guild', 'Guild', 'Guild', 'Guild');
INSERT INTO "Localication" VALUES ('Unlock_Name_Coliseum', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum', 'Coliseum');
INSERT INTO "Localication" VALUES ('Unlock_Desc1_Guild', 'Join a guild or found one; gifts to it raise its level and pay contribution for its shop.', 'Join a guild or found one; gifts to it raise its level and pay contribution for its shop.', 'Join a guild or found one; gifts to it raise its level and pay contribution for its shop.', 'Join a guild or found one; gifts to it raise its level and pay contribution for its shop.', 'Join a guild or found one; gifts to it raise its level and pay contribution for its shop.');
INSERT INTO "Localication" VALUES ('Unlock_Desc2_Guild', 'Enter from the side quest of the quest panel.', 'Enter from the side quest of the quest panel.', 'Enter from the side quest of the quest panel.', 'Enter from the side quest of the quest panel.', 'Enter from the side quest of the quest panel.');
INSERT INTO "Localication" VALUES ('Unlock_Desc1_Coliseum', 'Beat the three teams of other roles for a better rank, which pays holy fire every hour.', 'Beat the three teams of other roles for a better rank, which pays holy fire every hour.', 'Beat the three teams of other roles for a better rank, which pays holy fire every hour.', 'Beat the three teams of other roles for a better rank, which pays holy fire every hour.', 'Beat the three teams of other roles for a better rank, which pays holy fire every hour.');
INSERT INTO "Localication" VALUES ('Unlock_Desc2_Coliseum', 'Enter from the coliseum on the main menu.', 'Enter from the coliseum on the main menu.', 'Enter from the coliseum on the main menu.', 'Enter from the coliseum on the main menu.', 'Enter from the coliseum on the main menu.');
INSERT INTO "Localication" VALUES ('TalentSkillopen_01', 'Talent skill {0} is now open.', 'Talent skill {0} is now open.', 'Talent skill {0} is now open.', 'Talent skill {0} is now open.', 'Talent skill {0} is now open.');
INSERT INTO "Localication" VALUES ('EquipmentCreate_007', 'No items here.', 'No items here.', 'No items here.', 'No items here.', 'No items here.');
-- The quit box (GameQuitPanel): its question and buttons.
INSERT INTO "Localication" VALUES ('message_ui_00050', 'Quit the game?', 'Quit the game?', 'Quit the game?', 'Quit the game?', 'Quit the game?');
INSERT INTO "Localication" VALUES ('prefabs_78_01', 'Quit', 'Quit', 'Quit', 'Quit', 'Quit');
INSERT INTO "Localication" VALUES ('prefabs_78_02', 'Cancel', 'Cancel', 'Cancel', 'Cancel', 'Cancel');
