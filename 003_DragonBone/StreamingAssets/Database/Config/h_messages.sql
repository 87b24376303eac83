-- Message rows (MsgPanelScript) of the messages that the jobs' code shows, with their plain texts.
INSERT INTO "Message" VALUES (210000019, 1, 3, '', '', 'OK', 'Cancel', 0, 'Not enough gold. Get more?');
INSERT INTO "Message" VALUES (210000027, 1, 4, '', '', 'OK', '', 0, 'That name is taken.');
INSERT INTO "Message" VALUES (210000028, 1, 4, '', '', 'OK', '', 0, 'Enter a name.');
INSERT INTO "Message" VALUES (210000043, 1, 4, '', '', 'OK', '', 0, 'You will be logged out.');
INSERT INTO "Message" VALUES (210000047, 1, 3, '', '', 'OK', 'Cancel', 0, 'Log out and go back to the start?');
INSERT INTO "Message" VALUES (210000144, 1, 3, '', '', 'OK', 'Cancel', 0, 'Rename the role to {0}?');
INSERT INTO "Message" VALUES (210100012, 2, 0, '', '', '', '', 0, 'Bought.');
INSERT INTO "Message" VALUES (210100015, 2, 0, '', '', '', '', 0, 'Friend added.');
INSERT INTO "Message" VALUES (210100123, 2, 0, '', '', '', '', 0, 'Head icon unlocked.');
INSERT INTO "Message" VALUES (210300011, 1, 4, '', '', 'OK', '', 0, 'No role has that name.');
INSERT INTO "Message" VALUES (210000062, 1, 4, '', '', 'OK', '', 0, 'A guild name is 3 to 11 letters or digits.');
INSERT INTO "Message" VALUES (210000072, 1, 4, '', '', 'OK', '', 0, 'Not enough contribution.');
INSERT INTO "Message" VALUES (210000073, 1, 4, '', '', 'OK', '', 0, 'The guild shop could not sell that.');
INSERT INTO "Message" VALUES (2101, 1, 4, '', '', 'OK', '', 0, 'That code is not known.');
INSERT INTO "Message" VALUES (2102, 1, 4, '', '', 'OK', '', 0, 'That code was used already.');
INSERT INTO "Message" VALUES (210100109, 1, 4, '', '', 'OK', '', 0, 'That line has a word that may not be sent.');
INSERT INTO "Message" VALUES (210100073, 1, 4, '', '', 'OK', '', 0, 'Join a guild to talk on its tab.');
-- A skill button tapped while its skill cannot be cast (its hero dead, the skill cooling down, no target for it), and a
-- hero at the level cap (the corps level and the HeroLevel setting) whose level's experience is full after a level.
INSERT INTO "Message" VALUES (210100046, 2, 0, '', '', '', '', 0, 'That skill cannot be used now.');
INSERT INTO "Message" VALUES (210100089, 2, 0, '', '', '', '', 0, 'The hero is at its level cap: raise the corps level first.');
-- The messages of the reachable jobs that had no row (shared list of missing rows): a question whose OK the caller acts
-- on is a box with OK and Cancel (1, 3); a refusal or a notice is a box with OK (1, 4), whose OK runs the caller's
-- handler where it passes one (the logouts, the login's return); a gain or a done step is a passing line (2, 0).
-- Login, register and role create (LoginUi, RegUi, RoleCreateUi, Common_Handler_2_1, Common_Handler_2_2).
INSERT INTO "Message" VALUES (210000001, 1, 4, '', '', 'OK', '', 0, 'The account name or the password is wrong.');
INSERT INTO "Message" VALUES (210000004, 1, 4, '', '', 'OK', '', 0, 'That account name is taken.');
INSERT INTO "Message" VALUES (210000026, 1, 4, '', '', 'OK', '', 0, 'That account name cannot be used.');
INSERT INTO "Message" VALUES (210000120, 1, 4, '', '', 'OK', '', 0, 'The server could not be reached. Back to the login.');
INSERT INTO "Message" VALUES (210300001, 1, 4, '', '', 'OK', '', 0, 'Enter the account name and the password.');
INSERT INTO "Message" VALUES (210300002, 1, 4, '', '', 'OK', '', 0, 'The two passwords differ.');
INSERT INTO "Message" VALUES (210300003, 1, 4, '', '', 'OK', '', 0, 'Enter a role name.');
INSERT INTO "Message" VALUES (210300004, 1, 4, '', '', 'OK', '', 0, 'The name has characters that are not allowed.');
INSERT INTO "Message" VALUES (210300005, 1, 4, '', '', 'OK', '', 0, 'The name has a word that may not be used.');
-- The connection, the loading and the server's errors (FENNENIANetPrompt: OK reconnects, Cancel quits; the others log out).
INSERT INTO "Message" VALUES (210000054, 1, 3, '', '', 'OK', 'Cancel', 0, 'The connection was lost. Reconnect?');
INSERT INTO "Message" VALUES (210000109, 1, 4, '', '', 'OK', '', 0, 'Loading took too long. Log in again.');
INSERT INTO "Message" VALUES (210000118, 1, 4, '', '', 'OK', '', 0, 'This account is banned.');
INSERT INTO "Message" VALUES (210300015, 1, 4, '', '', 'OK', '', 0, 'The server answered with an error. Log in again.');
-- Currencies, energy, items and the bag (PlayDataControllerMG, the stores' currencies by StoreLogic's money slots).
INSERT INTO "Message" VALUES (210000021, 1, 3, '', '', 'OK', 'Cancel', 0, 'Not enough energy. Get more?');
INSERT INTO "Message" VALUES (210000025, 1, 4, '', '', 'OK', '', 0, 'The bag is full.');
INSERT INTO "Message" VALUES (210000114, 1, 3, '', '', 'OK', 'Cancel', 0, 'Not enough {0}. Buy more?');
INSERT INTO "Message" VALUES (210100032, 2, 0, '', '', '', '', 0, 'Gold {0}');
INSERT INTO "Message" VALUES (210100033, 2, 0, '', '', '', '', 0, 'Tokens {0}');
INSERT INTO "Message" VALUES (210100069, 2, 0, '', '', '', '', 0, 'Energy {0}');
INSERT INTO "Message" VALUES (210100040, 1, 4, '', '', 'OK', '', 0, 'Not enough arcade points.');
INSERT INTO "Message" VALUES (210100041, 1, 4, '', '', 'OK', '', 0, 'Not enough ancient coins.');
INSERT INTO "Message" VALUES (210100042, 1, 4, '', '', 'OK', '', 0, 'Not enough rune stones.');
INSERT INTO "Message" VALUES (210100113, 1, 4, '', '', 'OK', '', 0, 'Not enough holy fire.');
INSERT INTO "Message" VALUES (210100111, 1, 4, '', '', 'OK', '', 0, 'That level is not open yet.');
INSERT INTO "Message" VALUES (210000145, 1, 3, '', '', 'OK', 'Cancel', 0, 'Unlock this head icon for {0} bounty points?');
-- Heroes, the team and the equipment (RoleEmployeeScript, RoleItemCatSelect, RoleSlotScript, the queue editors, the hero
-- panel's tabs, MainSceneUiScript's team slots 1 to 3: 210100036 + the slot).
INSERT INTO "Message" VALUES (210000006, 1, 3, '', '', 'OK', 'Cancel', 0, 'Every barracks holds a hero. Open another barracks?');
INSERT INTO "Message" VALUES (210100006, 1, 4, '', '', 'OK', '', 0, 'The hero list is full.');
INSERT INTO "Message" VALUES (210000007, 1, 3, '', '', 'OK', 'Cancel', 0, 'Open this place for {0} tokens?');
INSERT INTO "Message" VALUES (210000008, 1, 4, '', '', 'OK', '', 0, 'Take off the hero''s equipment before dismissing it.');
INSERT INTO "Message" VALUES (210000108, 1, 3, '', '', 'OK', 'Cancel', 0, 'Dismiss this hero?');
INSERT INTO "Message" VALUES (210300014, 1, 4, '', '', 'OK', '', 0, 'The hero could not be dismissed.');
INSERT INTO "Message" VALUES (210100002, 1, 4, '', '', 'OK', '', 0, 'There is no free place for the hero.');
INSERT INTO "Message" VALUES (210100005, 1, 4, '', '', 'OK', '', 0, 'The hero could not be hired.');
INSERT INTO "Message" VALUES (210100013, 1, 4, '', '', 'OK', '', 0, 'The team is full.');
INSERT INTO "Message" VALUES (210100070, 1, 4, '', '', 'OK', '', 0, 'That hero is on the team already.');
INSERT INTO "Message" VALUES (210100037, 1, 4, '', '', 'OK', '', 0, 'This team place is not open yet.');
INSERT INTO "Message" VALUES (210100038, 1, 4, '', '', 'OK', '', 0, 'This team place is not open yet.');
INSERT INTO "Message" VALUES (210100039, 1, 4, '', '', 'OK', '', 0, 'This team place is not open yet.');
INSERT INTO "Message" VALUES (210100007, 1, 4, '', '', 'OK', '', 0, 'This hero cannot wear that.');
INSERT INTO "Message" VALUES (210100008, 1, 4, '', '', 'OK', '', 0, 'The level is too low for that.');
INSERT INTO "Message" VALUES (210100086, 1, 4, '', '', 'OK', '', 0, 'The hero''s level is too low to evolve.');
INSERT INTO "Message" VALUES (210100118, 2, 0, '', '', '', '', 0, 'The hero''s experience is full.');
INSERT INTO "Message" VALUES (210100120, 1, 4, '', '', 'OK', '', 0, 'Buying experience opens at corps level {0}.');
INSERT INTO "Message" VALUES (210100034, 1, 4, '', '', 'OK', '', 0, 'This equipment''s quality is too low to reform.');
INSERT INTO "Message" VALUES (210100035, 1, 4, '', '', 'OK', '', 0, 'Leave at least one stat unlocked.');
INSERT INTO "Message" VALUES (210100049, 1, 4, '', '', 'OK', '', 0, 'Equipment synthesis is not open.');
INSERT INTO "Message" VALUES (210100016, 2, 0, '', '', '', '', 0, 'Gem set.');
INSERT INTO "Message" VALUES (210100024, 1, 4, '', '', 'OK', '', 0, 'That gem does not fit this equipment.');
INSERT INTO "Message" VALUES (210100087, 1, 4, '', '', 'OK', '', 0, 'A gem of that kind is set already.');
-- Story levels and combat (LevelLogic, LevelInforPanelLogic, LevelPanelLogic, LevelNodeLogic, CombatPausePanelScript: OK
-- leaves the battle, CombatRoleControllerUILogic, FinalSkillCastBtn, ActorSelfReviveBtnLogic).
INSERT INTO "Message" VALUES (210000046, 1, 3, '', '', 'OK', 'Cancel', 0, 'Reset this level''s tries for {0} tokens?');
INSERT INTO "Message" VALUES (210000082, 1, 4, '', '', 'OK', '', 0, 'Sweeping takes a higher VIP level.');
INSERT INTO "Message" VALUES (210000083, 1, 3, '', '', 'OK', 'Cancel', 0, 'Sweeping is cooling down. End the cooldown for {0} tokens?');
INSERT INTO "Message" VALUES (210000139, 1, 4, '', '', 'OK', '', 0, 'Win the normal levels to open the elite levels.');
INSERT INTO "Message" VALUES (210000140, 1, 4, '', '', 'OK', '', 0, 'Win the elite levels to open the legend levels.');
INSERT INTO "Message" VALUES (210100080, 2, 0, '', '', '', '', 0, 'A new floor of levels is open.');
INSERT INTO "Message" VALUES (210000080, 1, 3, '', '', 'OK', 'Cancel', 0, 'Leave the battle to go there?');
INSERT INTO "Message" VALUES (210000148, 1, 3, '', '', 'OK', 'Cancel', 0, 'Start the level over?');
INSERT INTO "Message" VALUES (210000143, 1, 4, '', '', 'OK', '', 0, 'The speed-up takes a higher corps or VIP level.');
INSERT INTO "Message" VALUES (210100112, 2, 0, '', '', '', '', 0, 'The final skill is not ready yet.');
INSERT INTO "Message" VALUES (210100100, 1, 4, '', '', 'OK', '', 0, 'Not enough tokens to revive.');
-- The arcade, the maze, the ladder, the world boss, the friend fight, the prayer, the mine and the gold digging. The maze's
-- reset question shows message_ui_00109 alone (MazePanelLogic passes it as the whole text).
INSERT INTO "Message" VALUES (210000124, 1, 4, '', '', 'OK', '', 0, 'No arcade resets are left today.');
INSERT INTO "Message" VALUES (210000123, 1, 3, '', '', 'OK', 'Cancel', 0, 'No free resets are left. Buy one for {0} gold?');
INSERT INTO "Message" VALUES (210000133, 1, 4, '', '', 'OK', '', 0, 'The one-tap sweep takes a higher VIP level.');
INSERT INTO "Message" VALUES (210100085, 2, 0, '', '', '', '', 0, 'Arcade points {0}');
INSERT INTO "Message" VALUES (210000112, 1, 3, '', '', 'OK', 'Cancel', 0, '{0}');
INSERT INTO "Localication" VALUES ('message_ui_00109', 'Reset this maze for {0} tokens? Resets left today: {1}', 'Reset this maze for {0} tokens? Resets left today: {1}', 'Reset this maze for {0} tokens? Resets left today: {1}', 'Reset this maze for {0} tokens? Resets left today: {1}', 'Reset this maze for {0} tokens? Resets left today: {1}');
INSERT INTO "Message" VALUES (210100091, 1, 4, '', '', 'OK', '', 0, 'No maze resets are left today.');
INSERT INTO "Message" VALUES (210000074, 1, 3, '', '', 'OK', 'Cancel', 0, 'No challenges are left today. Buy one for {0} tokens?');
INSERT INTO "Message" VALUES (210100107, 1, 4, '', '', 'OK', '', 0, 'The world boss is not here now.');
INSERT INTO "Message" VALUES (210300022, 1, 4, '', '', 'OK', '', 0, 'The world boss is beaten already.');
INSERT INTO "Message" VALUES (210300023, 1, 4, '', '', 'OK', '', 0, 'No world boss challenges are left today.');
INSERT INTO "Message" VALUES (210000147, 1, 3, '', '', 'OK', 'Cancel', 0, 'The friend fight is cooling down. Fight now for {0} tokens?');
INSERT INTO "Message" VALUES (210000125, 1, 4, '', '', 'OK', '', 0, 'This prayer is not open now.');
INSERT INTO "Message" VALUES (210000142, 1, 4, '', '', 'OK', '', 0, 'This prayer takes VIP level 8.');
INSERT INTO "Message" VALUES (210100022, 2, 0, '', '', '', '', 0, 'Found {0} items.');
INSERT INTO "Message" VALUES (210100023, 2, 0, '', '', '', '', 0, 'Nothing was found.');
INSERT INTO "Message" VALUES (210100098, 2, 0, '', '', '', '', 0, 'Dug {0} gold.');
-- Friends and chat (FriendPanelUIScript, FriendItemUILogic, FriendControllerMG, FriendAsyncHandler, ChatAreaUILogic: OK
-- goes to buy a horn, ChatMsgListLogic, ChangeRoleNamePanel).
INSERT INTO "Message" VALUES (210100078, 1, 4, '', '', 'OK', '', 0, 'That name has a word that may not be used.');
INSERT INTO "Message" VALUES (210000029, 1, 4, '', '', 'OK', '', 0, 'That name has characters that are not allowed.');
INSERT INTO "Message" VALUES (210000066, 1, 3, '', '', 'OK', 'Cancel', 0, 'Remove this friend?');
INSERT INTO "Message" VALUES (210100060, 1, 4, '', '', 'OK', '', 0, 'The friend list is full.');
INSERT INTO "Message" VALUES (210100099, 1, 4, '', '', 'OK', '', 0, 'No more energy can be taken from friends today.');
INSERT INTO "Message" VALUES (210100125, 1, 4, '', '', 'OK', '', 0, 'No praises are left today.');
INSERT INTO "Message" VALUES (210100127, 1, 4, '', '', 'OK', '', 0, 'Not enough praises for this reward yet.');
INSERT INTO "Message" VALUES (210300012, 1, 4, '', '', 'OK', '', 0, 'No player was found.');
INSERT INTO "Message" VALUES (210300013, 1, 4, '', '', 'OK', '', 0, 'This friend''s energy cannot be taken yet.');
INSERT INTO "Message" VALUES (210000048, 1, 3, '', '', 'OK', 'Cancel', 0, 'The world tab takes a horn. Get one?');
INSERT INTO "Message" VALUES (210100079, 1, 4, '', '', 'OK', '', 0, 'Choose someone to talk to first.');
-- The guild (GuildDetailLogic, CP_CREATE_GUILD_Handler, GuildHandler, GuildPresentLogic) and the quests.
INSERT INTO "Message" VALUES (210000059, 1, 3, '', '', 'OK', 'Cancel', 0, 'Take {0} energy from the guild?');
INSERT INTO "Message" VALUES (210100071, 1, 4, '', '', 'OK', '', 0, 'The guild''s energy was taken today already.');
INSERT INTO "Message" VALUES (210000063, 1, 3, '', '', 'OK', 'Cancel', 0, 'Leave the guild?');
INSERT INTO "Message" VALUES (210000071, 1, 3, '', '', 'OK', 'Cancel', 0, 'Disband the guild?');
INSERT INTO "Message" VALUES (210000069, 1, 3, '', '', 'OK', 'Cancel', 0, 'Raise the guild''s level for {0} guild experience?');
INSERT INTO "Message" VALUES (210000060, 1, 4, '', '', 'OK', '', 0, 'That guild name is taken.');
INSERT INTO "Message" VALUES (210100076, 2, 0, '', '', '', '', 0, 'The guild is now level {0}.');
INSERT INTO "Message" VALUES (210100077, 2, 0, '', '', '', '', 0, 'The guild gained {0} experience.');
INSERT INTO "Message" VALUES (210100090, 1, 4, '', '', 'OK', '', 0, 'Today''s daily quest rewards are all taken.');
INSERT INTO "Message" VALUES (210100094, 2, 0, '', '', '', '', 0, '{0}');
