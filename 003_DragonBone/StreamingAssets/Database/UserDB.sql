-- The user database (UserDB) as plain SQL: the player's local data. Its one table, PlayerData, is read by
-- PlayerDataLocal by position (column 0 as Key, column 1 as Value) and written by name (EquipData: SET
-- currentLevel ... WHERE listId = ...). The build step stubs/DbBuild runs this file into SQLite and
-- writes Database/UserDB.db (zlib, then DES with EnDecryption.EncryptKey), which DataBaseMG copies to
-- persistentDataPath/GameData on first start and rewrites after each change.
CREATE TABLE "PlayerData" ("listId" TEXT, "currentLevel" TEXT);
