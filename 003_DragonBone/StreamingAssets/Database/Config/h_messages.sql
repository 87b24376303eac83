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
