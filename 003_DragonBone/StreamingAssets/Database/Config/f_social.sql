-- Friends, guild, chat, mail and ranking.
-- Praise rewards (FriendPanel): a praised role takes each at 1, 3 and 5 praises (110003003's count tops the panel's bar);
-- each is one item of its Itemdrop's ItemDrop row (Sole, rates in a hundred), which the server stand-in deals anew at the
-- panel's refresh (stubs/GameServer/Social.cs, PraiseDrops): gold, or now and then tokens.
INSERT INTO "FriendPraise" VALUES (110003001, 1, '0', '503000001');
INSERT INTO "FriendPraise" VALUES (110003002, 3, '0', '503000002');
INSERT INTO "FriendPraise" VALUES (110003003, 5, '0', '503000003');
INSERT INTO "ItemDrop" VALUES (503000001, 1, 1, 120600001, 40, 60, 80, 1, 120601001, 2, 3, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "ItemDrop" VALUES (503000002, 1, 1, 120600001, 80, 120, 80, 1, 120601001, 5, 8, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "ItemDrop" VALUES (503000003, 1, 1, 120600001, 150, 250, 70, 1, 120601001, 10, 15, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
-- Guild posts' powers (GuildDataCenter.OwnerPower: 380100001 president ... 380100004 member): approval, expel, promote,
-- demote, quit, dismiss, notice, upgrade the guild, upgrade its events, hand over.
INSERT INTO "MemberPermission" VALUES (380100001, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1);
INSERT INTO "MemberPermission" VALUES (380100002, 1, 1, 0, 0, 1, 0, 1, 0, 0, 0);
INSERT INTO "MemberPermission" VALUES (380100003, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0);
INSERT INTO "MemberPermission" VALUES (380100004, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0);
-- The three gifts a guild takes (GuildPresentPanel): item, guild experience and contribution for each one given
-- (stubs/GameServer/Social.cs, GuildGifts).
INSERT INTO "UnionStaff" VALUES (1, 2001, 10, 10, 1);
INSERT INTO "UnionStaff" VALUES (2, 3001, 30, 30, 1);
INSERT INTO "UnionStaff" VALUES (3, 5001, 50, 50, 1);
-- The guild's daily energy, shown by its icon on the guild panel's activities (GuildDetailLogic).
INSERT INTO "Item" VALUES (120604004, 'Item_Name_9002', '', 'Item', 'Energy', 0, '', 7, 3, 2, 1, 1, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 14);
-- The main guide's cancel condition (MainGuide row 1 names GameEvent 99, which no row held: a role at corps level 2 or
-- more, where the guide starts, could not enter the main menu):
-- a corps level no role reaches, so the guide is never cut short.
INSERT INTO "GameEvent" VALUES (99, 1, 0, 999);
-- The guild shop (GuildStorePanel): its levels, each the guild experience its upgrade takes, and its wares: the item, the shop
-- level it unlocks at, the stock a day at each shop level, and its price in contribution.
INSERT INTO "UnionShopExp" VALUES (1, 1, 30);
INSERT INTO "UnionShopExp" VALUES (2, 2, 30);
INSERT INTO "UnionShopExp" VALUES (3, 3, 0);
INSERT INTO "UnionShopItem" VALUES (1, 2001, 1, 5, 8, 10, 0, 0, 0, 0, 0, 0, 0, 10);
INSERT INTO "UnionShopItem" VALUES (2, 3001, 2, 0, 3, 5, 0, 0, 0, 0, 0, 0, 0, 20);
-- The friends' report (FriendReportPanel): a line for each log type, by who did it.
INSERT INTO "Localication" VALUES ('Friend_008', 'You took energy from {0}.', 'You took energy from {0}.', 'You took energy from {0}.', 'You took energy from {0}.', 'You took energy from {0}.');
INSERT INTO "Localication" VALUES ('Friend_009', '{0} took energy from you.', '{0} took energy from you.', '{0} took energy from you.', '{0} took energy from you.', '{0} took energy from you.');
INSERT INTO "Localication" VALUES ('Friend_010', '{0} praised you.', '{0} praised you.', '{0} praised you.', '{0} praised you.', '{0} praised you.');
INSERT INTO "Localication" VALUES ('Friend_011', '{0} beat you in a fight.', '{0} beat you in a fight.', '{0} beat you in a fight.', '{0} beat you in a fight.', '{0} beat you in a fight.');
INSERT INTO "Localication" VALUES ('Friend_012', 'You beat {0} in a fight.', 'You beat {0} in a fight.', 'You beat {0} in a fight.', 'You beat {0} in a fight.', 'You beat {0} in a fight.');
INSERT INTO "Localication" VALUES ('Friend_015', 'You praised {0}.', 'You praised {0}.', 'You praised {0}.', 'You praised {0}.', 'You praised {0}.');
INSERT INTO "Localication" VALUES ('Friend_016', 'You beat {0} in a fight.', 'You beat {0} in a fight.', 'You beat {0} in a fight.', 'You beat {0} in a fight.', 'You beat {0} in a fight.');
INSERT INTO "Localication" VALUES ('Friend_017', '{0} beat you in a fight.', '{0} beat you in a fight.', '{0} beat you in a fight.', '{0} beat you in a fight.', '{0} beat you in a fight.');
INSERT INTO "Localication" VALUES ('prefabs_31_01', 'Battle log', 'Battle log', 'Battle log', 'Battle log', 'Battle log');
INSERT INTO "Localication" VALUES ('prefabs_31_02', 'Nothing has happened yet.', 'Nothing has happened yet.', 'Nothing has happened yet.', 'Nothing has happened yet.', 'Nothing has happened yet.');
-- The friend fight's level (LevelMode.FriendChallange 21, the id the client enters), a win paying 50 gold.
INSERT INTO "level" VALUES (130021001, 'Level_Name_Friend', 'Battle', 21, 1, 1, 1, 180, 0, 0, 0, 0, 0, 0, 0, 50, 0, '', 0, 0, 3, 0, 0, 0, '', '', '', '', 0, 0);
INSERT INTO "Localication" VALUES ('Level_Name_Friend', 'Friend fight', 'Friend fight', 'Friend fight', 'Friend fight', 'Friend fight');
-- The guild's entry from the quest panel: a side quest (its own chain, SubQuest 2) to found or join a guild (event type 35,
-- CreateOrAddGuild, which the guild's founding posts), whose go button takes the guild's shortcut (JumpInterface 9101, PanelType.Guild,
-- open from corps level 2 as its Mercenary row says), paying 50 gold.
INSERT INTO "SubQuest" VALUES (2, 3101);
INSERT INTO "GameEvent" VALUES (3101, 35, 0, 1);
INSERT INTO "Quest" VALUES (3101, 2, 2, 2, 'Quest', 'Main', 'Quest_Name_3101', 'Quest_Name_3101', 'Quest_Name_3101', '', 3102, 1, 0, 3101, 120600001, 50, 0, 0, 0, 0, 0, 0, 9101, 1);
-- Its chain's end, which its claim reads (QuestSub.NextQuest): a successor of Showtype 2 is given no record.
INSERT INTO "Quest" VALUES (3102, 2, 2, 3, 'Quest', 'Main', 'Quest_Name_3101', 'Quest_Name_3101', 'Quest_Name_3101', '', 0, 2, 0, 99, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO "Localication" VALUES ('Quest_Name_3101', 'Found or join a guild', 'Found or join a guild', 'Found or join a guild', 'Found or join a guild', 'Found or join a guild');
-- Founding a guild takes the CreateUnionVIP level: below it, the create panel's button shows this message, whose OK opens
-- the VIP panel (CreateGuildLogic.OnOKBtnClicked).
INSERT INTO "Message" VALUES (210000058, 1, 3, '', '', 'OK', 'Cancel', 0, 'Founding a guild takes a higher VIP level. See the VIP levels?');
-- The message of a system not yet open (Mercenary MessageID 210000121: the guild's row, the coliseum's).
INSERT INTO "Localication" VALUES ('Msg_SystemLocked', 'Not open yet: it opens at a higher corps level.', 'Not open yet: it opens at a higher corps level.', 'Not open yet: it opens at a higher corps level.', 'Not open yet: it opens at a higher corps level.', 'Not open yet: it opens at a higher corps level.');
-- The chat's horn, that a world line uses up (ChatMsgListLogic): with none, its send offers to buy one (its ShopId, a Shop
-- row in gold). Subtype 7, as the bag gives no use button to it.
INSERT INTO "Item" VALUES (120609001, 'Item_Name_120609001', '', 'Item', 'Horn', 0, '', 7, 7, 2, 1, 1, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 7, 0, 15);
INSERT INTO "Shop" VALUES (7, 120609001, 2, 120600001, 10, 1, '', '', '', '', 0);
INSERT INTO "Localication" VALUES ('Item_Name_120609001', 'Horn', 'Horn', 'Horn', 'Horn', 'Horn');
-- The chat line's words after the sender's name (ChatMsgController.setPanelLabel), and around the addressee of a private line.
INSERT INTO "Localication" VALUES ('prefabs_69_01', ': ', ': ', ': ', ': ', ': ');
INSERT INTO "Localication" VALUES ('prefabs_69_02', ' to ', ' to ', ' to ', ' to ', ' to ');
INSERT INTO "Localication" VALUES ('prefabs_69_03', ': ', ': ', ': ', ': ', ': ');
-- Chat (ChatPanelPro, ChatAreaUILogic, ChatMsgListLogic, ChatMsgController): its tabs, the channel button, the lines' senders, the shown item, and the contact pop-up (ChatContactPanel).
INSERT INTO "Localication" VALUES ('Chat_World', 'World', 'World', 'World', 'World', 'World');
INSERT INTO "Localication" VALUES ('Chat_Public', 'Public', 'Public', 'Public', 'Public', 'Public');
INSERT INTO "Localication" VALUES ('Guild_Guild', 'Guild', 'Guild', 'Guild', 'Guild', 'Guild');
INSERT INTO "Localication" VALUES ('Chat_Private', 'Private', 'Private', 'Private', 'Private', 'Private');
INSERT INTO "Localication" VALUES ('Chat_Channel', ' channel', ' channel', ' channel', ' channel', ' channel');
INSERT INTO "Localication" VALUES ('Chat_Select', 'Pick a contact', 'Pick a contact', 'Pick a contact', 'Pick a contact', 'Pick a contact');
INSERT INTO "Localication" VALUES ('Chat_Me', 'Me', 'Me', 'Me', 'Me', 'Me');
INSERT INTO "Localication" VALUES ('Chat_Say', 'To {0}:', 'To {0}:', 'To {0}:', 'To {0}:', 'To {0}:');
INSERT INTO "Localication" VALUES ('prefabs_69_04', 'me', 'me', 'me', 'me', 'me');
INSERT INTO "Localication" VALUES ('prefabs_70_01', 'Me', 'Me', 'Me', 'Me', 'Me');
INSERT INTO "Localication" VALUES ('Chat_notice_equit', 'Look at my {0}!', 'Look at my {0}!', 'Look at my {0}!', 'Look at my {0}!', 'Look at my {0}!');
INSERT INTO "Localication" VALUES ('prefabs_68_01', 'View team', 'View team', 'View team', 'View team', 'View team');
INSERT INTO "Localication" VALUES ('prefabs_68_02', 'Add friend', 'Add friend', 'Add friend', 'Add friend', 'Add friend');
INSERT INTO "Localication" VALUES ('prefabs_68_03', 'Message', 'Message', 'Message', 'Message', 'Message');
INSERT INTO "Localication" VALUES ('Friend_018', 'Praise', 'Praise', 'Praise', 'Praise', 'Praise');
INSERT INTO "Localication" VALUES ('Friend_019', 'Challenge', 'Challenge', 'Challenge', 'Challenge', 'Challenge');
-- Friends (FriendPanel, FriendAddPanel, FriendRulePanel) and a role's team (TeamInforPanel).
INSERT INTO "Localication" VALUES ('prefabs_43_04', 'Friends', 'Friends', 'Friends', 'Friends', 'Friends');
INSERT INTO "Localication" VALUES ('prefabs_43_05', 'Recommended', 'Recommended', 'Recommended', 'Recommended', 'Recommended');
INSERT INTO "Localication" VALUES ('prefabs_43_06', 'Search', 'Search', 'Search', 'Search', 'Search');
INSERT INTO "Localication" VALUES ('Friend_002', 'Remove', 'Remove', 'Remove', 'Remove', 'Remove');
INSERT INTO "Localication" VALUES ('Friend_014', 'Done', 'Done', 'Done', 'Done', 'Done');
INSERT INTO "Localication" VALUES ('Friend_003', 'Log', 'Log', 'Log', 'Log', 'Log');
INSERT INTO "Localication" VALUES ('Friend_004', 'Rules', 'Rules', 'Rules', 'Rules', 'Rules');
INSERT INTO "Localication" VALUES ('Friend_007', 'Refresh', 'Refresh', 'Refresh', 'Refresh', 'Refresh');
INSERT INTO "Localication" VALUES ('Friend_005', 'Friends:', 'Friends:', 'Friends:', 'Friends:', 'Friends:');
INSERT INTO "Localication" VALUES ('Friend_sendgift', 'Take energy from friends to fill the bar for a gift.', 'Take energy from friends to fill the bar for a gift.', 'Take energy from friends to fill the bar for a gift.', 'Take energy from friends to fill the bar for a gift.', 'Take energy from friends to fill the bar for a gift.');
INSERT INTO "Localication" VALUES ('Friend_013', 'Take energy from each friend once an hour; fill the day''s bar for a gift. Praising a friend costs 100 gold, and the praises you get pay rewards.', 'Take energy from each friend once an hour; fill the day''s bar for a gift. Praising a friend costs 100 gold, and the praises you get pay rewards.', 'Take energy from each friend once an hour; fill the day''s bar for a gift. Praising a friend costs 100 gold, and the praises you get pay rewards.', 'Take energy from each friend once an hour; fill the day''s bar for a gift. Praising a friend costs 100 gold, and the praises you get pay rewards.', 'Take energy from each friend once an hour; fill the day''s bar for a gift. Praising a friend costs 100 gold, and the praises you get pay rewards.');
INSERT INTO "Localication" VALUES ('prefabs_42_01', 'Add friends', 'Add friends', 'Add friends', 'Add friends', 'Add friends');
INSERT INTO "Localication" VALUES ('prefabs_96_01', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
-- Guild posts (GuildDataCenter.GetPostNameLocalicationString).
INSERT INTO "Localication" VALUES ('Guild_President', 'President', 'President', 'President', 'President', 'President');
INSERT INTO "Localication" VALUES ('Guild_Vice_President', 'Vice president', 'Vice president', 'Vice president', 'Vice president', 'Vice president');
INSERT INTO "Localication" VALUES ('Guild_Elite', 'Elite', 'Elite', 'Elite', 'Elite', 'Elite');
INSERT INTO "Localication" VALUES ('Guild_Member', 'Member', 'Member', 'Member', 'Member', 'Member');
-- Mail (MailPanel, its mails and their items).
INSERT INTO "Localication" VALUES ('prefabs_64_06', 'Mail', 'Mail', 'Mail', 'Mail', 'Mail');
INSERT INTO "Localication" VALUES ('prefabs_64_01', 'Message:', 'Message:', 'Message:', 'Message:', 'Message:');
INSERT INTO "Localication" VALUES ('prefabs_64_02', 'From:', 'From:', 'From:', 'From:', 'From:');
INSERT INTO "Localication" VALUES ('prefabs_64_03', 'Subject:', 'Subject:', 'Subject:', 'Subject:', 'Subject:');
INSERT INTO "Localication" VALUES ('prefabs_64_04', 'Claim', 'Claim', 'Claim', 'Claim', 'Claim');
INSERT INTO "Localication" VALUES ('prefabs_64_05', 'No mail.', 'No mail.', 'No mail.', 'No mail.', 'No mail.');
INSERT INTO "Localication" VALUES ('prefabs_64_07', 'Claim a mail''s items to clear it.', 'Claim a mail''s items to clear it.', 'Claim a mail''s items to clear it.', 'Claim a mail''s items to clear it.', 'Claim a mail''s items to clear it.');
INSERT INTO "Localication" VALUES ('prefabs_65_01', 'Reward', 'Reward', 'Reward', 'Reward', 'Reward');
INSERT INTO "Localication" VALUES ('Email_Title_001', 'Mail', 'Mail', 'Mail', 'Mail', 'Mail');
-- Ranking (RankingPanel, RankingItem): its kinds, the header, the role's own rank and the load failure.
INSERT INTO "Localication" VALUES ('item_gold_name_0001', 'Gold', 'Gold', 'Gold', 'Gold', 'Gold');
INSERT INTO "Localication" VALUES ('Ranking_string001', 'Tokens Spent', 'Tokens Spent', 'Tokens Spent', 'Tokens Spent', 'Tokens Spent');
INSERT INTO "Localication" VALUES ('Ranking_string002', 'Fight Capacity', 'Fight Capacity', 'Fight Capacity', 'Fight Capacity', 'Fight Capacity');
INSERT INTO "Localication" VALUES ('Ranking_string003', 'Top Level', 'Top Level', 'Top Level', 'Top Level', 'Top Level');
INSERT INTO "Localication" VALUES ('Ranking_string004', 'My ', 'My ', 'My ', 'My ', 'My ');
INSERT INTO "Localication" VALUES ('Ranking_string005', 'Not ranked', 'Not ranked', 'Not ranked', 'Not ranked', 'Not ranked');
INSERT INTO "Localication" VALUES ('prefabs_86_01', 'The ranking could not be loaded.', 'The ranking could not be loaded.', 'The ranking could not be loaded.', 'The ranking could not be loaded.', 'The ranking could not be loaded.');
INSERT INTO "Localication" VALUES ('prefabs_86_02', 'My rank', 'My rank', 'My rank', 'My rank', 'My rank');
INSERT INTO "Localication" VALUES ('prefabs_86_03', 'Gold', 'Gold', 'Gold', 'Gold', 'Gold');
INSERT INTO "Localication" VALUES ('prefabs_86_05', 'Name', 'Name', 'Name', 'Name', 'Name');
INSERT INTO "Localication" VALUES ('prefabs_86_06', 'Rank', 'Rank', 'Rank', 'Rank', 'Rank');
INSERT INTO "Localication" VALUES ('prefabs_86_07', 'Level', 'Level', 'Level', 'Level', 'Level');
INSERT INTO "Localication" VALUES ('prefabs_22_01', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity', 'Fight capacity');
-- A guild member's commands (GuildPowerLogic: Guild_Button_00 and its EGuildPowerCommand plus one).
INSERT INTO "Localication" VALUES ('Guild_Button_001', 'View', 'View', 'View', 'View', 'View');
INSERT INTO "Localication" VALUES ('Guild_Button_002', 'Add friend', 'Add friend', 'Add friend', 'Add friend', 'Add friend');
INSERT INTO "Localication" VALUES ('Guild_Button_003', 'Make elite', 'Make elite', 'Make elite', 'Make elite', 'Make elite');
INSERT INTO "Localication" VALUES ('Guild_Button_004', 'Make vice president', 'Make vice president', 'Make vice president', 'Make vice president', 'Make vice president');
INSERT INTO "Localication" VALUES ('Guild_Button_005', 'Demote to elite', 'Demote to elite', 'Demote to elite', 'Demote to elite', 'Demote to elite');
INSERT INTO "Localication" VALUES ('Guild_Button_006', 'Demote to member', 'Demote to member', 'Demote to member', 'Demote to member', 'Demote to member');
INSERT INTO "Localication" VALUES ('Guild_Button_007', 'Expel', 'Expel', 'Expel', 'Expel', 'Expel');
