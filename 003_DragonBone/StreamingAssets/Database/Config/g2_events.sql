-- F31 activities: the level gift (type 4, from corps level Condition1) and the new-server gift (type 3), each once.
INSERT INTO "Activity" VALUES (170004001, 4, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 1, 0, '', '', 120600001, 150, 0, 0, 0, 0, 0, 0);
INSERT INTO "Activity" VALUES (170003001, 3, 0, 1, 'Activity_Title_1', '2026-01-01 00:00:00', '2099-12-31 23:59:59', 'Activity_Title_1', 'Activity_Title_1', 'Activity_Title_1', 0, 0, '', '', 120600001, 50, 0, 0, 0, 0, 0, 0);
