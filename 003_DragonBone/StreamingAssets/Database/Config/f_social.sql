-- Area (f): friends, guild, chat, mail and ranking (F22-F26).
-- Praise rewards (FriendPanel): a praised role takes each at 1, 3 and 5 praises (110003003's count tops the panel's bar);
-- the server stand-in gives their gold (stubs/GameServer/Social.cs, PraiseRewards).
INSERT INTO "FriendPraise" VALUES (110003001, 1, '0', '120600001');
INSERT INTO "FriendPraise" VALUES (110003002, 3, '0', '120600001');
INSERT INTO "FriendPraise" VALUES (110003003, 5, '0', '120600001');
