-- The config database (ConfigDB) as plain SQL: one table for each table loader of the game (the *Table
-- classes that ConfigMG holds), with the columns in the order and of the types that each loader's
-- processConfigData reads (loaders read a row by position: INTEGER where they parse an int, TEXT else).
-- The build step stubs/DbBuild runs this file into SQLite and writes Database/Database.bytes (zlib, then
-- DES with EnDecryption.EncryptKey), which DataBaseMG opens.
-- Rows: a small consistent set - one hero (100100001) and one monster (100200001), one item of each
-- main kind, one level floor (130100001) with three story levels, the settings the code reads, and the
-- IPConfig row of the platform string in Resources/platformStr (login server 127.0.0.1:9301, chat
-- server 127.0.0.1:9302, the game-server stand-in).
BEGIN;

CREATE TABLE "ActionEventFormula" ("ID" INTEGER, "CurrentEvent" TEXT, "InputEvent" TEXT, "PlayStyle" TEXT);

CREATE TABLE "ActiveSkill" ("ID" INTEGER, "PrepareAction" TEXT, "PrepareEffect" TEXT, "StartAction" TEXT, "ActionDelay" INTEGER, "StartEffect" TEXT, "StartSound" INTEGER, "StartDelay" INTEGER, "FlyEffect" TEXT, "FlySpeed" INTEGER, "CameraShake" INTEGER, "HitEffect" TEXT, "HitSound" INTEGER, "HitAction" TEXT, "SelectObject" INTEGER, "Cool" INTEGER);
INSERT INTO "ActiveSkill" VALUES (101, 'skills1', '0', 'skills2', 0, '0', 0, 0, '0', 0, 0, '0', 0, 'behit', 1, 3000);

CREATE TABLE "Activity" ("ID" INTEGER, "Type" INTEGER, "Repeat" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "Endtime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "Condition1" INTEGER, "JumpUI" INTEGER, "Before" TEXT, "After" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "Actor" ("ID" INTEGER, "ExchangeItemID" INTEGER, "ProfessionName" TEXT, "ClassText1" TEXT, "ClassText2" TEXT, "ClassText3" TEXT, "ClassText4" TEXT, "ClassText5" TEXT, "EquipType" INTEGER, "WeaponEquip1" INTEGER, "WeaponEquip2" INTEGER, "FashionType" INTEGER, "MaxLevel" INTEGER, "ClassChange1" INTEGER, "ClassChangeItem1" INTEGER, "ClassGift1" INTEGER, "ClassChange2" INTEGER, "ClassChangeItem2" INTEGER, "ClassGift2" INTEGER);
INSERT INTO "Actor" VALUES (100100001, 4001, 'Occupation_1', 'Occupation_1', '', '', '', '', 1, 1001, 0, 0, 60, 0, 0, 0, 0, 0, 0);

CREATE TABLE "ActorAdvanced" ("ID" INTEGER, "ActorResource" INTEGER, "ActorLevelLimit" INTEGER, "AdvancedNeedItem1" INTEGER, "AdvancedItemNum1" INTEGER, "AdvancedNeedItem2" INTEGER, "AdvancedItemNum2" INTEGER, "Power" INTEGER, "Dexterity" INTEGER, "Constitution" INTEGER, "Stamina" INTEGER, "AdvancedAttack" INTEGER, "AdvancedDefense" INTEGER, "AdvancedHP" INTEGER, "AdvancedDodge" INTEGER, "AdvancedHit" INTEGER, "AdvancedCritical" INTEGER);
INSERT INTO "ActorAdvanced" VALUES (100800101, 100100001, 10, 4001, 10, 0, 0, 1, 1, 1, 1, 10, 5, 100, 0, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800102, 100100001, 20, 4001, 20, 0, 0, 2, 2, 2, 2, 20, 10, 200, 0, 0, 0);

CREATE TABLE "ActorAttribute" ("ID" INTEGER, "Power" INTEGER, "Dexterity" INTEGER, "Constitution" INTEGER, "Stamina" INTEGER, "Attack" INTEGER, "Defense" INTEGER, "HP" INTEGER, "Recover" INTEGER, "AttackSpeed" INTEGER, "MoveSpeed" INTEGER, "Dodge" INTEGER, "Hit" INTEGER, "Critical" INTEGER, "Coefficient1" INTEGER, "Coefficient2" INTEGER, "Coefficient3" INTEGER, "Coefficient4" INTEGER, "Coefficient5" INTEGER, "Coefficient6" INTEGER);
INSERT INTO "ActorAttribute" VALUES (1, 10, 10, 10, 10, 100, 50, 1000, 10, 100, 300, 5, 95, 5, 1, 1, 1, 1, 1, 1);
INSERT INTO "ActorAttribute" VALUES (2, 5, 5, 5, 5, 40, 20, 400, 0, 80, 200, 0, 90, 0, 0, 0, 0, 0, 0, 0);

CREATE TABLE "ActorCommon" ("ID" INTEGER, "Name" TEXT, "Describe" TEXT, "Type" INTEGER, "ImageAtlas" TEXT, "ImageIcon" TEXT, "InsetAtlas" TEXT, "Inset" TEXT, "AttackType" INTEGER, "ArmorType" INTEGER, "DefaultAttackID" INTEGER, "DefaultAvatarID" INTEGER, "AttributeID" INTEGER, "SkillID" INTEGER, "AiID" INTEGER, "Title" TEXT, "HatredWeight" INTEGER, "DeathStatus" INTEGER, "RelateActor" INTEGER, "BirthEffect" TEXT, "MonsterDropID" TEXT, "HeroRate" INTEGER, "StartLvAtlas" TEXT, "StartLv1" TEXT, "StartLv2" TEXT, "AdvancedLevelMax" INTEGER);
INSERT INTO "ActorCommon" VALUES (100100001, 'Hero_Name_1', 'Hero_Desc_1', 0, 'HeroHead', 'Knight', 'HeroInset', 'Knight', 20, 20, 1, 1, 1, 2, 1, '', 1, 0, 100100001, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100100002, 'Hero_Name_2', 'Hero_Desc_2', 1, 'HeroHead', 'Mage', 'HeroInset', 'Mage', 21, 22, 1, 1, 1, 2, 1, '', 1, 0, 100100002, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100100003, 'Hero_Name_3', 'Hero_Desc_3', 1, 'HeroHead', 'Archer', 'HeroInset', 'Archer', 21, 21, 1, 1, 1, 1, 1, '', 1, 0, 0, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100100004, 'Hero_Name_4', 'Hero_Desc_4', 1, 'HeroHead', 'Priest', 'HeroInset', 'Priest', 21, 22, 1, 1, 1, 1, 1, '', 1, 0, 0, '', '0', 100, '', '', '', 5);
INSERT INTO "ActorCommon" VALUES (100200001, 'Monster_Name_1', 'Monster_Name_1', 2, 'MonsterHead', 'Goblin', '', '', 20, 1, 1, 2, 2, 0, 1, '', 1, 0, 0, '', '1', 0, '', '', '', 0);

CREATE TABLE "ActorExp" ("ID" INTEGER, "Level" INTEGER, "LevelExp" INTEGER);
INSERT INTO "ActorExp" VALUES (1, 1, 100);
INSERT INTO "ActorExp" VALUES (2, 2, 200);
INSERT INTO "ActorExp" VALUES (3, 3, 400);

CREATE TABLE "ActorSkill" ("ID" INTEGER, "Skill1ID" INTEGER, "SkillLevel1" INTEGER, "Skill2ID" INTEGER, "SkillLevel2" INTEGER, "Skill3ID" INTEGER, "SkillLevel3" INTEGER, "Skill4ID" INTEGER, "SkillLevel4" INTEGER, "Skill5ID" INTEGER, "SkillLevel5" INTEGER, "Skill6ID" INTEGER, "SkillLevel6" INTEGER, "Skill7ID" INTEGER, "SkillLevel7" INTEGER, "Skill8ID" INTEGER, "SkillLevel8" INTEGER, "Skill9ID" INTEGER, "SkillLevel9" INTEGER, "Skill10ID" INTEGER, "SkillLevel10" INTEGER, "Skill11ID" INTEGER, "SkillLevel11" INTEGER);
INSERT INTO "ActorSkill" VALUES (1, 101, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

CREATE TABLE "Advanced" ("ID" INTEGER, "AdvancedNewID1" INTEGER, "AdvancedNewID2" INTEGER, "AdvancedNewID3" INTEGER, "AdvancedNewID4" INTEGER, "AdvancedNewID5" INTEGER, "Quality1" INTEGER, "Quality2" INTEGER, "Quality3" INTEGER, "Quality4" INTEGER, "Quality5" INTEGER, "UpgradeItemNum1" INTEGER, "UpgradeItemNum2" INTEGER, "UpgradeItemNum3" INTEGER, "UpgradeItemNum4" INTEGER, "Prop1" INTEGER);

CREATE TABLE "AdvancedNew" ("ID" INTEGER, "QualityCol" INTEGER, "QualityNum" TEXT, "NextID" INTEGER, "NeedHerolevel" INTEGER, "Quality" INTEGER, "NeedItem1" INTEGER, "NeedItemNum1" INTEGER, "NeedItem2" INTEGER, "NeedItemNum2" INTEGER, "NeedItem3" INTEGER, "NeedItemNum3" INTEGER, "OpenSkill" INTEGER);
INSERT INTO "AdvancedNew" VALUES (1, 1, '1', 2, 10, 1, 2001, 5, 0, 0, 0, 0, 0);
INSERT INTO "AdvancedNew" VALUES (2, 2, '2', 0, 20, 2, 2001, 10, 0, 0, 0, 0, 0);

CREATE TABLE "Affect" ("ID" INTEGER, "Fomular" INTEGER, "Param1" INTEGER, "Param2" INTEGER, "Param3" INTEGER, "Param4" INTEGER, "Param5" INTEGER, "Param6" INTEGER);

CREATE TABLE "Arena" ("ID" INTEGER, "NameKey" TEXT, "Integral" INTEGER, "Number" INTEGER, "IconAtlas" TEXT, "IconName" TEXT, "EmailID" INTEGER, "WinRewardID1" INTEGER, "WinRewardNum1" INTEGER, "WinRewardID2" INTEGER, "WinRewardNum2" INTEGER, "LoseRewardID1" INTEGER, "LoseRewardNum1" INTEGER, "LoseRewardID2" INTEGER, "LoseRewardNum2" INTEGER, "EverydayItemID" INTEGER, "EverydayRewards" INTEGER, "WeeklyItemID" INTEGER, "WeeklyAward" INTEGER);

CREATE TABLE "AvatarEquipment" ("ID" INTEGER, "Name" TEXT, "AnimationName" TEXT, "ResAtalasName" TEXT, "Width" INTEGER, "Height" INTEGER);
INSERT INTO "AvatarEquipment" VALUES (1, 'Knight', 'Knight', 'Knight', 80, 160);
INSERT INTO "AvatarEquipment" VALUES (2, 'Goblin', 'Goblin', 'Goblin', 60, 120);

CREATE TABLE "Brave" ("ID" INTEGER, "LevelName" TEXT, "InsetAtlas" TEXT, "InsetName" TEXT, "RelateLevel" TEXT, "Des" TEXT, "ResetCost" INTEGER, "CostStep" INTEGER, "MaxCost" INTEGER, "OpenTime" INTEGER, "ErrorText" INTEGER, "Tips" TEXT, "Miaoshu" TEXT);

CREATE TABLE "BuffStateAddFormula" ("StateToBeAddedIn" INTEGER, "IgnoreState" TEXT, "ReplaceState" TEXT);

CREATE TABLE "BundleContent" ("ResourceName" TEXT, "BundleName" TEXT);

CREATE TABLE "BundleDependency" ("BundleName" TEXT, "DependencyBundleName" TEXT);

CREATE TABLE "ButtonGuide" ("ID" INTEGER, "NeedMask" INTEGER, "PierceRectX" INTEGER, "PierceRectY" INTEGER, "PierceRectW" INTEGER, "PierceRectH" INTEGER, "NeedEffect" INTEGER, "EffectCenterX" INTEGER, "EffectCenterY" INTEGER, "NeedArrow" INTEGER, "ArrowDir" INTEGER, "ArrowPosX" INTEGER, "ArrowPosY" INTEGER);

CREATE TABLE "Cdkey" ("ID" INTEGER, "PackageType" INTEGER, "Repeat" INTEGER, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "ClickGuide" ("ID" INTEGER, "ClickIndex" TEXT, "NeedMask" INTEGER, "LockDrag" INTEGER, "NeedEffect" INTEGER, "EffectCenterX" INTEGER, "EffectCenterY" INTEGER, "NeedArrow" INTEGER, "ArrowDir" INTEGER, "ArrowPosX" INTEGER, "ArrowPosY" INTEGER, "NeedMoveScene" INTEGER, "ScenePosX" INTEGER);
INSERT INTO "ClickGuide" VALUES (1, 'MainScene(Clone)/Scene/Wujinzhita', 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0);

CREATE TABLE "Concord" ("ID" INTEGER, "HeroID" INTEGER, "InputBox1" TEXT, "InputBox2" TEXT, "InputBox3" TEXT);

CREATE TABLE "ConcordNumerical" ("ConcordID" INTEGER, "Mapping" INTEGER, "Rolecombination" TEXT, "Buff" INTEGER, "Addition" INTEGER, "InputBox" TEXT);

CREATE TABLE "CrusadeShop" ("ID" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "CrusadeShop" VALUES (401, 5001, 1, 120603002, 50);

CREATE TABLE "DailyQuest" ("ID" INTEGER, "QuestType" INTEGER, "QuestName" TEXT);

CREATE TABLE "Describe" ("ID" INTEGER, "Name" TEXT, "Describe" TEXT, "Tips" TEXT, "Icon" TEXT);

CREATE TABLE "Dialogue" ("DialogueID" INTEGER, "born" TEXT, "Delay" INTEGER, "Die" TEXT, "Skill1" TEXT, "Skill2" TEXT, "Skill3" TEXT, "Skill4" TEXT, "Skill5" TEXT);

CREATE TABLE "DigGold" ("ID" INTEGER, "DigGoldTime" INTEGER, "ConsumeItemID" INTEGER, "ConsumeItemNum" INTEGER);

CREATE TABLE "DigGoldCrit" ("ID" INTEGER, "CritNum" INTEGER, "CritRate" INTEGER);

CREATE TABLE "Dungeon" ("ID" INTEGER, "DisplayedName" TEXT, "Rank" INTEGER, "RankRewardItem1" INTEGER, "RankRewardData1" INTEGER, "RankRewardItem2" INTEGER, "RankRewardData2" INTEGER, "RankRewardItem3" INTEGER, "RankRewardData3" INTEGER, "RankRewardItem4" INTEGER, "RankRewardData4" INTEGER, "RankRewardGold" INTEGER, "RankRewardToken" INTEGER, "RankReward" INTEGER);
INSERT INTO "Dungeon" VALUES (1, 'Level_Name_1', 1, 0, 0, 0, 0, 0, 0, 0, 0, 100, 10, 0);

CREATE TABLE "DungeonBUFF" ("ID" INTEGER, "IconAtlas" TEXT, "IconName" TEXT, "AttributeType" TEXT, "AttributeNum" INTEGER, "CostNum" INTEGER, "RelateEffect" INTEGER);

CREATE TABLE "email" ("ID" INTEGER, "Title" TEXT, "Information" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "email_Huawei" ("ID" INTEGER, "Title" TEXT, "Information" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "email_Indonesia" ("ID" INTEGER, "Title" TEXT, "Information" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "email_MiddleEast" ("ID" INTEGER, "Title" TEXT, "Information" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "email_NorthAmerica" ("ID" INTEGER, "Title" TEXT, "Information" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "email_Russia" ("ID" INTEGER, "Title" TEXT, "Information" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "email_Test" ("ID" INTEGER, "Title" TEXT, "Information" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "Equip" ("ID" INTEGER, "OutQuaRate1" INTEGER, "OutQuaRate2" INTEGER, "OutQuaRate3" INTEGER, "OutQuaRate4" INTEGER, "CombineGold" INTEGER);
INSERT INTO "Equip" VALUES (1, 100, 0, 0, 0, 100);

CREATE TABLE "Equipmentbreakdown" ("ID" INTEGER, "Level" INTEGER, "Material1" INTEGER, "Number1" INTEGER, "Material2" INTEGER, "Number2" INTEGER, "Material3" INTEGER, "Number3" INTEGER);
INSERT INTO "Equipmentbreakdown" VALUES (1, 1, 2001, 2, 0, 0, 0, 0);

CREATE TABLE "EquipmentCreate" ("ID" INTEGER, "ItemID" INTEGER, "Level" INTEGER, "Material1" INTEGER, "Number1" INTEGER, "Material2" INTEGER, "Number2" INTEGER, "Material3" INTEGER, "Number3" INTEGER, "Money" INTEGER, "Number4" INTEGER);
INSERT INTO "EquipmentCreate" VALUES (1, 1001, 1, 2001, 3, 0, 0, 0, 0, 100, 0);

CREATE TABLE "EquipValue" ("k" INTEGER, "AttackMax" INTEGER, "AttackMin" INTEGER, "DefenseMax" INTEGER, "DefenseMin" INTEGER, "HPMax" INTEGER, "HPMin" INTEGER, "RecoverMax" INTEGER, "RecoverMin" INTEGER, "AttackSpeedMax" INTEGER, "AttackSpeedMin" INTEGER, "MoveSpeedMax" INTEGER, "MoveSpeedMin" INTEGER, "DodgeMax" INTEGER, "DodgeMin" INTEGER, "HitMax" INTEGER, "HitMin" INTEGER, "CriticalMax" INTEGER, "CriticalMin" INTEGER, "PowerMax" INTEGER, "PowerMin" INTEGER, "DexterityMax" INTEGER, "DexterityMin" INTEGER, "ConstitutionMax" INTEGER, "ConstitutionMin" INTEGER, "StaminaMax" INTEGER, "StaminaMin" INTEGER);
INSERT INTO "EquipValue" VALUES (1, 30, 10, 20, 5, 200, 50, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

CREATE TABLE "EquitEvolve" ("ID" INTEGER, "EvolveBeforeItemID" INTEGER, "EvolveAfterItemID" INTEGER, "EvolveItemID1" INTEGER, "EvolveItemNum1" INTEGER, "EvolveItemID2" INTEGER, "EvolveItemNum2" INTEGER, "EvolveItemID3" INTEGER, "EvolveItemNum3" INTEGER);
INSERT INTO "EquitEvolve" VALUES (1, 1001, 1002, 2001, 5, 0, 0, 0, 0);

CREATE TABLE "EquitStrengthen" ("ID" INTEGER, "Type" INTEGER, "SubType" INTEGER, "StrengthenLevel" INTEGER, "EquitValue1" INTEGER, "ConsumeItemID1" INTEGER, "ConsumeItemNum1" INTEGER, "ConsumeItemID2" INTEGER, "ConsumeItemNum2" INTEGER, "SuccessRate" INTEGER);
INSERT INTO "EquitStrengthen" VALUES (1, 1, 0, 1, 5, 2001, 1, 0, 0, 100);

CREATE TABLE "EquitStrengthen1" ("ID" INTEGER, "StrengthenLevel" INTEGER, "EquitValue" INTEGER, "ConsumeItemID1" INTEGER, "ConsumeItemNum1" INTEGER, "ConsumeItemID2" INTEGER, "ConsumeItemNum2" INTEGER, "SuccessRate" INTEGER);

CREATE TABLE "EquitStrengthen2" ("ID" INTEGER, "StrengthenLevel" INTEGER, "EquitValue" INTEGER, "ConsumeItemID1" INTEGER, "ConsumeItemNum1" INTEGER, "ConsumeItemID2" INTEGER, "ConsumeItemNum2" INTEGER, "SuccessRate" INTEGER);

CREATE TABLE "EquitStrengthen3" ("ID" INTEGER, "StrengthenLevel" INTEGER, "EquitValue" INTEGER, "ConsumeItemID1" INTEGER, "ConsumeItemNum1" INTEGER, "ConsumeItemID2" INTEGER, "ConsumeItemNum2" INTEGER, "SuccessRate" INTEGER);

CREATE TABLE "EventBase" ("iID" INTEGER, "iType" INTEGER, "Name" TEXT, "FileName" TEXT, "iBeforeID" INTEGER, "iNextID" INTEGER, "iFontSize" INTEGER, "iDirection" INTEGER, "iParameter1" INTEGER, "iParameter2" INTEGER, "iParameter3" INTEGER, "strParameter1" TEXT, "strParameter2" TEXT, "strParameter3" TEXT);

CREATE TABLE "Expedition" ("ID" INTEGER, "RelateLevelID" TEXT, "LevelIconAtlas" TEXT, "LevelIconName" TEXT, "ChestIconAtlas" TEXT, "ChestIconName" TEXT, "ChestReward" INTEGER, "VipChestReward" INTEGER);

CREATE TABLE "ExpeditionShop" ("ID" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "ExpeditionShop" VALUES (501, 5001, 1, 120603005, 50);

CREATE TABLE "Fly" ("ID" INTEGER, "Times" INTEGER, "StartOffset" TEXT, "EndOffset" TEXT, "Speed" INTEGER, "Effect" TEXT, "LockTarget" INTEGER);

CREATE TABLE "FriendPraise" ("ID" INTEGER, "NeedNum" INTEGER, "NeedVIp" TEXT, "Itemdrop" TEXT);
INSERT INTO "FriendPraise" VALUES (1, 1, '0', '1');

CREATE TABLE "GameEvent" ("ID" INTEGER, "EventMode" INTEGER, "AdditionalID" INTEGER, "ConditionData" INTEGER);
INSERT INTO "GameEvent" VALUES (1, 1, 0, 2);
INSERT INTO "GameEvent" VALUES (2, 1, 0, 11);

CREATE TABLE "Gem" ("ID" INTEGER, "GemID1" INTEGER, "GemID2" INTEGER, "GemID3" INTEGER, "CombineOutID" INTEGER, "CombineRate" INTEGER, "CombineGold" INTEGER);
INSERT INTO "Gem" VALUES (1, 3001, 0, 0, 3003, 100, 10);

CREATE TABLE "GongFang" ("ID" INTEGER, "Coefficient1" INTEGER, "Coefficient2" INTEGER, "Coefficient3" INTEGER);
INSERT INTO "GongFang" VALUES (1, 100, 100, 100);

CREATE TABLE "HeroExchange" ("ID" INTEGER, "ExchangeItemID" INTEGER, "ExchangeItemNum" INTEGER, "HeroRewordId" INTEGER);
INSERT INTO "HeroExchange" VALUES (1, 4001, 10, 1);

CREATE TABLE "HeroReword" ("ID" INTEGER, "HeroType" INTEGER, "ActorHeroID" INTEGER, "AdvancedNewID" INTEGER, "HeroQuality" INTEGER, "AdvancedLevel" INTEGER, "ConsumeItemID" INTEGER, "ConsumeItemNum" INTEGER, "GiftItemID1" INTEGER, "GiftItemID2" INTEGER, "GiftItemID3" INTEGER, "GiftItemID4" INTEGER, "GiftItemID5" INTEGER, "GiftItemID6" INTEGER);
INSERT INTO "HeroReword" VALUES (1, 1, 100100001, 1, 1, 1, 4001, 10, 0, 0, 0, 0, 0, 0);

CREATE TABLE "HeroShop" ("ID" INTEGER, "HeroType" INTEGER, "ActorHeroID" INTEGER, "AdvancedNewID" INTEGER, "HeroQuality" INTEGER, "AdvancedLevel" INTEGER, "AdvancedLevelMax" INTEGER, "HeroDesc" TEXT, "GameEventID" INTEGER, "UnlockDesc" TEXT, "ConsumeItemID" INTEGER, "ConsumeItemNum" INTEGER, "Discount" INTEGER, "DiscountNum" INTEGER, "TimeLimit" INTEGER, "GiftItemID1" INTEGER, "GiftItemID2" INTEGER, "GiftItemID3" INTEGER, "GiftItemID4" INTEGER, "GiftItemID5" INTEGER, "GiftItemID6" INTEGER, "HeroHp" INTEGER, "HeroAtt" INTEGER, "HeroDef" INTEGER, "HeroQualifications" INTEGER);
INSERT INTO "HeroShop" VALUES (1, 1, 100100001, 1, 1, 1, 5, 'Hero_Desc_1', 0, '', 4001, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1000, 100, 50, 1);

CREATE TABLE "Hit" ("ID" INTEGER, "Hit" TEXT, "Hurt" TEXT);

CREATE TABLE "HonourShopList" ("ID" INTEGER, "Ulock" INTEGER, "UlockTxt" TEXT, "UlockTip" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "HonourShopList" VALUES (301, 0, '', 0, 5001, 1, 120603003, 50);

CREATE TABLE "huo" ("ID" INTEGER, "HID" INTEGER, "Type" INTEGER, "Value" INTEGER, "State" INTEGER, "BeginTime" TEXT, "EndTime" TEXT, "Title" TEXT, "Repeat" INTEGER, "MailTitle" TEXT, "MailInformation" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "IPConfig" ("Platform" TEXT, "PID" TEXT, "IPAddressLogin" TEXT, "PlatformPortLogin" INTEGER, "IPAddressChat" TEXT, "PlatformPortChat" INTEGER, "ResUpdateURL" TEXT, "NewVersionURL" TEXT, "NoticeURL" TEXT, "ServiceMail" TEXT);
INSERT INTO "IPConfig" VALUES ('PlatformBaseInterface', 'origin', '127.0.0.1', 9301, '127.0.0.1', 9302, 'StreamingAssets/', 'StreamingAssets/', 'StreamingAssets/Notice/', 'support@localhost');

CREATE TABLE "Item" ("ID" INTEGER, "NameKey" TEXT, "Remark" TEXT, "IconAtlas" TEXT, "IconName" TEXT, "AvatarID" INTEGER, "Occupation" TEXT, "Type" INTEGER, "SubType" INTEGER, "PackType" INTEGER, "Level" INTEGER, "Quality" INTEGER, "IfSell" INTEGER, "SellPrice" INTEGER, "Overlay" INTEGER, "Value" INTEGER, "BasicAttribute" INTEGER, "BasicValue" INTEGER, "BasicValueChange" INTEGER, "RandomMagicNum" INTEGER, "RandomMagicRule" INTEGER, "RandomMagicValue" INTEGER, "Hole1" INTEGER, "Hole2" INTEGER, "Hole3" INTEGER, "RelateID" INTEGER, "RelateSkillID" INTEGER, "SetType" TEXT, "ItemJumpID" TEXT, "ShopId" INTEGER, "CombineId" INTEGER, "Sort" INTEGER);
INSERT INTO "Item" VALUES (1001, 'Item_Name_1001', '', 'Item', 'Sword', 0, '1', 1, 0, 0, 1, 1, 0, 10, 0, 0, 3, 20, 0, 0, 0, 0, 1, 0, 0, 0, 0, '', '', 1, 0, 1);
INSERT INTO "Item" VALUES (1002, 'Item_Name_1002', '', 'Item', 'Armor', 0, '1', 3, 0, 0, 1, 1, 0, 10, 0, 0, 4, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 2);
INSERT INTO "Item" VALUES (2001, 'Item_Name_2001', '', 'Item', 'Ore', 0, '', 7, 1, 2, 1, 1, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 2, 3);
INSERT INTO "Item" VALUES (3001, 'Item_Name_3001', '', 'Item', 'Ruby', 0, '', 6, 0, 1, 1, 2, 0, 5, 1, 0, 1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, '1,2,3,4,5', '', 0, 0, 4);
INSERT INTO "Item" VALUES (4001, 'Item_Name_4001', '', 'Item', 'Soul', 0, '', 7, 2, 2, 1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 100100001, 0, '', '', 0, 0, 5);
INSERT INTO "Item" VALUES (5001, 'Item_Name_5001', '', 'Item', 'Potion', 0, '', 7, 3, 2, 1, 1, 0, 1, 1, 100, 0, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 6);

CREATE TABLE "ItemCombine" ("ID" INTEGER, "CombineOutID" INTEGER, "ItemID1" INTEGER, "ItemNum1" INTEGER, "ItemID2" INTEGER, "ItemNum2" INTEGER, "ItemID3" INTEGER, "ItemNum3" INTEGER, "CombineGold" INTEGER, "NeedMclevel" INTEGER);
INSERT INTO "ItemCombine" VALUES (1, 1001, 2001, 5, 0, 0, 0, 0, 100, 1);

CREATE TABLE "ItemDrop" ("ID" INTEGER, "Sole" INTEGER, "DropType1" INTEGER, "ItemID1" INTEGER, "DropNum1" INTEGER, "DropNumMax1" INTEGER, "DropRate1" INTEGER, "DropType2" INTEGER, "ItemID2" INTEGER, "DropNum2" INTEGER, "DropNumMax2" INTEGER, "DropRate2" INTEGER, "DropType3" INTEGER, "ItemID3" INTEGER, "DropNum3" INTEGER, "DropNumMax3" INTEGER, "DropRate3" INTEGER, "DropType4" INTEGER, "ItemID4" INTEGER, "DropNum4" INTEGER, "DropNumMax4" INTEGER, "DropRate4" INTEGER, "DropType5" INTEGER, "ItemID5" INTEGER, "DropNum5" INTEGER, "DropNumMax5" INTEGER, "DropRate5" INTEGER, "DropType6" INTEGER, "ItemID6" INTEGER, "DropNum6" INTEGER, "DropNumMax6" INTEGER, "DropRate6" INTEGER, "DropType7" INTEGER, "ItemID7" INTEGER, "DropNum7" INTEGER, "DropNumMax7" INTEGER, "DropRate7" INTEGER, "DropType8" INTEGER, "ItemID8" INTEGER, "DropNum8" INTEGER, "DropNumMax8" INTEGER, "DropRate8" INTEGER, "DropType9" INTEGER, "ItemID9" INTEGER, "DropNum9" INTEGER, "DropNumMax9" INTEGER, "DropRate9" INTEGER, "DropType10" INTEGER, "ItemID10" INTEGER, "DropNum10" INTEGER, "DropNumMax10" INTEGER, "DropRate10" INTEGER);
INSERT INTO "ItemDrop" VALUES (1, 0, 1, 1001, 1, 1, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

CREATE TABLE "ItemJump" ("ID" INTEGER, "JumpInterfaceID" INTEGER, "IconAtlas" TEXT, "IconName" TEXT, "JumpName" TEXT, "UnlockLevel" INTEGER, "RelateSystemID" INTEGER);
INSERT INTO "ItemJump" VALUES (1, 1, 'Item', 'Ore', 'Level_Name_1', 1, 0);

CREATE TABLE "Jobmain" ("ID" INTEGER, "ActorID" INTEGER, "ActorID2" INTEGER, "IconAtlas" TEXT, "IconName" TEXT, "Level" INTEGER, "Item" INTEGER, "Description1" TEXT, "description2" TEXT, "Power" INTEGER, "Speed" INTEGER, "Health" INTEGER);

CREATE TABLE "JueDou" ("ID" INTEGER, "Ranking" INTEGER, "Coefficient1" INTEGER, "Coefficient2" INTEGER, "Coefficient3" INTEGER);
INSERT INTO "JueDou" VALUES (1, 1, 100, 100, 100);

CREATE TABLE "JuedouShop" ("ID" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "JuedouShop" VALUES (601, 5001, 1, 120603004, 50);

CREATE TABLE "JumpInterface" ("JumpID" INTEGER, "JumpSystem" INTEGER, "Parameter1" INTEGER, "Parameter2" INTEGER, "Parameter3" INTEGER, "MercenaryID" INTEGER);
INSERT INTO "JumpInterface" VALUES (1, 1, 130000001, 0, 0, 0);

CREATE TABLE "KeyWord" ("ID" INTEGER, "KeyWord" TEXT);
INSERT INTO "KeyWord" VALUES (1, 'badword');

CREATE TABLE "Last" ("ID" INTEGER, "Bind" INTEGER, "Last" INTEGER, "Interval" INTEGER, "Recover" INTEGER);

CREATE TABLE "level" ("ID" INTEGER, "LevelName" TEXT, "LevelMusic" TEXT, "Type" INTEGER, "LimityLevel" INTEGER, "LevelLevel" INTEGER, "MonsterLevel" INTEGER, "TimeLimit" INTEGER, "EliteId" INTEGER, "Reward1" INTEGER, "FirstReward1" INTEGER, "RechargeReward1" INTEGER, "Reward2" INTEGER, "Reward2Consum" INTEGER, "Reward2Num" INTEGER, "RewardGold" INTEGER, "EnterTime" INTEGER, "PreLevel" TEXT, "Exp" INTEGER, "KingdomExp" INTEGER, "RoleNum" INTEGER, "ResetCost" INTEGER, "ItemId" INTEGER, "ItemNum" INTEGER, "RewardAtlas1" TEXT, "RewardIcon1" TEXT, "RewardAtlas2" TEXT, "RewardIcon2" TEXT, "CombatScore" INTEGER, "RandomMonster" INTEGER);
INSERT INTO "level" VALUES (130000001, 'Level_Name_1', 'Battle', 1, 1, 1, 1, 180, 0, 1, 1, 0, 0, 0, 0, 100, 5, '', 10, 10, 3, 0, 1001, 1, '', '', '', '', 100, 0);
INSERT INTO "level" VALUES (130000002, 'Level_Name_2', 'Battle', 1, 1, 2, 2, 180, 0, 1, 1, 0, 0, 0, 0, 200, 5, '130000001', 20, 20, 3, 0, 1001, 1, '', '', '', '', 200, 0);
INSERT INTO "level" VALUES (130000003, 'Level_Name_3', 'Battle', 1, 1, 3, 3, 180, 0, 1, 1, 0, 0, 0, 0, 300, 5, '130000002', 30, 30, 3, 0, 1001, 1, '', '', '', '', 300, 0);

CREATE TABLE "LevelContent" ("ID" INTEGER, "LevelName" TEXT, "LevelDesc" TEXT, "LevelMusic" TEXT, "InsetAtlas" TEXT, "InsetName" TEXT, "LevelFloor" INTEGER, "LevelNum" INTEGER, "Monster1" INTEGER, "Monster2" INTEGER, "Monster3" INTEGER, "Monster4" INTEGER, "ItemDrop1" INTEGER, "ItemDrop2" INTEGER, "ItemDrop3" INTEGER, "ItemDrop4" INTEGER);
INSERT INTO "LevelContent" VALUES (130400001, 'Level_Name_1', 'Level_Name_1', 'Battle', 'Level', 'Forest', 1, 1, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130400002, 'Level_Name_2', 'Level_Name_2', 'Battle', 'Level', 'Forest', 1, 2, 100200001, 0, 0, 0, 1001, 0, 0, 0);
INSERT INTO "LevelContent" VALUES (130400003, 'Level_Name_3', 'Level_Name_3', 'Battle', 'Level', 'Forest', 1, 3, 100200001, 0, 0, 0, 1001, 0, 0, 0);

CREATE TABLE "LevelReward" ("ID" INTEGER, "LevelStarNum1" INTEGER, "LevelStarReward1" INTEGER, "RewardNum1" INTEGER, "LevelStarNum2" INTEGER, "LevelStarReward2" INTEGER, "RewardNum2" INTEGER, "LevelStarNum3" INTEGER, "LevelStarReward3" INTEGER, "RewardNum3" INTEGER, "LevelStarNum4" INTEGER, "LevelStarReward4" INTEGER, "RewardNum4" INTEGER, "LevelStarNum5" INTEGER, "LevelStarReward5" INTEGER, "RewardNum5" INTEGER, "LevelStarNum6" INTEGER, "LevelStarReward6" INTEGER, "RewardNum6" INTEGER, "LevelStarNum7" INTEGER, "LevelStarReward7" INTEGER, "RewardNum7" INTEGER, "LevelStarNum8" INTEGER, "LevelStarReward8" INTEGER, "RewardNum8" INTEGER);
INSERT INTO "LevelReward" VALUES (1, 3, 120600001, 100, 6, 5001, 1, 9, 1001, 1, 12, 120600001, 200, 15, 5001, 2, 18, 120601001, 10, 21, 120600001, 300, 27, 1001, 1);

CREATE TABLE "LivenessReward" ("ID" INTEGER, "LivenessNum" INTEGER, "RewardItemID1" INTEGER, "RewardItemNum1" INTEGER, "RewardItemID2" INTEGER, "RewardItemNum2" INTEGER, "RewardItemID3" INTEGER, "RewardItemNum3" INTEGER, "RewardItemID4" INTEGER, "RewardItemNum4" INTEGER);

CREATE TABLE "Localication" ("key" TEXT, "cn" TEXT, "vn" TEXT, "en" TEXT, "sp" TEXT, "ru" TEXT);
INSERT INTO "Localication" VALUES ('Hero_Name_1', 'Knight', 'Knight', 'Knight', 'Knight', 'Knight');
INSERT INTO "Localication" VALUES ('Hero_Desc_1', 'A sword fighter.', 'A sword fighter.', 'A sword fighter.', 'A sword fighter.', 'A sword fighter.');
INSERT INTO "Localication" VALUES ('Monster_Name_1', 'Goblin', 'Goblin', 'Goblin', 'Goblin', 'Goblin');
INSERT INTO "Localication" VALUES ('Item_Name_1001', 'Iron Sword', 'Iron Sword', 'Iron Sword', 'Iron Sword', 'Iron Sword');
INSERT INTO "Localication" VALUES ('Item_Name_1002', 'Iron Armor', 'Iron Armor', 'Iron Armor', 'Iron Armor', 'Iron Armor');
INSERT INTO "Localication" VALUES ('Item_Name_2001', 'Iron Ore', 'Iron Ore', 'Iron Ore', 'Iron Ore', 'Iron Ore');
INSERT INTO "Localication" VALUES ('Item_Name_3001', 'Ruby', 'Ruby', 'Ruby', 'Ruby', 'Ruby');
INSERT INTO "Localication" VALUES ('Item_Name_4001', 'Knight Soul', 'Knight Soul', 'Knight Soul', 'Knight Soul', 'Knight Soul');
INSERT INTO "Localication" VALUES ('Item_Name_5001', 'Hero Potion', 'Hero Potion', 'Hero Potion', 'Hero Potion', 'Hero Potion');
INSERT INTO "Localication" VALUES ('Item_Name_9001', 'Gold', 'Gold', 'Gold', 'Gold', 'Gold');
INSERT INTO "Localication" VALUES ('Skill_Name_101', 'Slash', 'Slash', 'Slash', 'Slash', 'Slash');
INSERT INTO "Localication" VALUES ('Skill_Desc_101', 'Hits one enemy.', 'Hits one enemy.', 'Hits one enemy.', 'Hits one enemy.', 'Hits one enemy.');
INSERT INTO "Localication" VALUES ('Talent_Name_1', 'Strength', 'Strength', 'Strength', 'Strength', 'Strength');
INSERT INTO "Localication" VALUES ('Level_Name_1', 'Forest Road', 'Forest Road', 'Forest Road', 'Forest Road', 'Forest Road');
INSERT INTO "Localication" VALUES ('Level_Name_2', 'Forest Gate', 'Forest Gate', 'Forest Gate', 'Forest Gate', 'Forest Gate');
INSERT INTO "Localication" VALUES ('Level_Name_3', 'Forest Keep', 'Forest Keep', 'Forest Keep', 'Forest Keep', 'Forest Keep');
INSERT INTO "Localication" VALUES ('Floor_Name_1', 'The Forest', 'The Forest', 'The Forest', 'The Forest', 'The Forest');
INSERT INTO "Localication" VALUES ('Floor_Phase_1', 'Floor 1', 'Floor 1', 'Floor 1', 'Floor 1', 'Floor 1');
INSERT INTO "Localication" VALUES ('Floor_Text_1', 'Three levels through the forest.', 'Three levels through the forest.', 'Three levels through the forest.', 'Three levels through the forest.', 'Three levels through the forest.');
INSERT INTO "Localication" VALUES ('Occupation_1', 'Warrior', 'Warrior', 'Warrior', 'Warrior', 'Warrior');
INSERT INTO "Localication" VALUES ('Quality_1', 'White', 'White', 'White', 'White', 'White');
INSERT INTO "Localication" VALUES ('Quality_2', 'Green', 'Green', 'Green', 'Green', 'Green');
INSERT INTO "Localication" VALUES ('Shuxing_1', 'Attack', 'Attack', 'Attack', 'Attack', 'Attack');
INSERT INTO "Localication" VALUES ('Shuxing_2', 'Defense', 'Defense', 'Defense', 'Defense', 'Defense');
INSERT INTO "Localication" VALUES ('Msg_NetError', 'Network error.', 'Network error.', 'Network error.', 'Network error.', 'Network error.');
INSERT INTO "Localication" VALUES ('Msg_NoGold', 'Not enough gold.', 'Not enough gold.', 'Not enough gold.', 'Not enough gold.', 'Not enough gold.');
INSERT INTO "Localication" VALUES ('Msg_NoArcadeRank', 'No one is ranked yet.', 'No one is ranked yet.', 'No one is ranked yet.', 'No one is ranked yet.', 'No one is ranked yet.');
INSERT INTO "Localication" VALUES ('Guide_1', 'Tap the tower to play the story levels.', 'Tap the tower to play the story levels.', 'Tap the tower to play the story levels.', 'Tap the tower to play the story levels.', 'Tap the tower to play the story levels.');
INSERT INTO "Localication" VALUES ('Quest_Name_2', 'Lead the corps to its top', 'Lead the corps to its top', 'Lead the corps to its top', 'Lead the corps to its top', 'Lead the corps to its top');
INSERT INTO "Localication" VALUES ('Quest_Name_1', 'Clear the forest road', 'Clear the forest road', 'Clear the forest road', 'Clear the forest road', 'Clear the forest road');
INSERT INTO "Localication" VALUES ('Activity_Title_1', 'First steps', 'First steps', 'First steps', 'First steps', 'First steps');
INSERT INTO "Localication" VALUES ('Arena_Name_1', 'Bronze', 'Bronze', 'Bronze', 'Bronze', 'Bronze');

CREATE TABLE "LoginReward" ("ID" INTEGER, "Condition" INTEGER, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);
INSERT INTO "LoginReward" VALUES (1, 1, 120600001, 100, 5001, 1, 2001, 1, 120606021, 1);

CREATE TABLE "Lua" ("ID" INTEGER, "Name" TEXT, "LuaFile" TEXT, "LuaFunc" TEXT, "LuaParam" TEXT);
INSERT INTO "Lua" VALUES (1, 'Slash', 'Skill', 'Slash', '');

CREATE TABLE "LuckyDraw" ("ID" INTEGER, "ConsumeCurrency" INTEGER, "ConsumeNum" INTEGER, "DropItem" INTEGER);

CREATE TABLE "LuckyJar" ("ID" INTEGER, "DropItem" INTEGER);

CREATE TABLE "Mail" ("ID" INTEGER, "Type" INTEGER, "Message" TEXT, "ItemID" INTEGER, "ActID" INTEGER);

CREATE TABLE "Main" ("ID" INTEGER, "UpgradeID" TEXT, "DescribeID" INTEGER, "TriggerID" INTEGER, "TargetID" INTEGER, "AffectID" INTEGER, "LastID" INTEGER, "PreID" INTEGER, "FlyID" INTEGER, "HitID" INTEGER, "TriggerMoreID" INTEGER);

CREATE TABLE "MainGuide" ("ID" INTEGER, "Type" INTEGER, "ActivaLevel" INTEGER, "DethLevel" INTEGER, "NextMainGuide" INTEGER, "StartSubGuide" INTEGER, "EndSubGuide" INTEGER);
INSERT INTO "MainGuide" VALUES (1, 1, 1, 0, 2, 1, 1);
INSERT INTO "MainGuide" VALUES (2, 1, 2, 0, 0, 0, 0);

CREATE TABLE "MemberPermission" ("ID" INTEGER, "MemberApproval" INTEGER, "MemberExpel" INTEGER, "MemberPromote" INTEGER, "MemberDemotion" INTEGER, "QuitGuild" INTEGER, "DismissGuild" INTEGER, "EditNotice" INTEGER, "UpgradeGuild" INTEGER, "UpgradeEvent" INTEGER, "TransferPower" INTEGER);
INSERT INTO "MemberPermission" VALUES (1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1);

CREATE TABLE "Mercenary" ("ID" INTEGER, "Value" INTEGER, "GameEventID" INTEGER, "SystemID" INTEGER, "IfCapion" INTEGER, "TextString" TEXT, "SystemDesc" TEXT, "MessageID" INTEGER, "SystemName" TEXT, "SystemIconAtlas" TEXT, "SystemIconName" TEXT, "SystemDesc1" TEXT, "SystemDesc2" TEXT, "Visable" INTEGER);
INSERT INTO "Mercenary" VALUES (1, 1, 1, 1, 0, 'Quest_Name_1', '', 0, 'Quest_Name_1', '', '', '', '', 1);

CREATE TABLE "MercenaryExp" ("ID" INTEGER, "Level" INTEGER, "LevelExp" INTEGER, "DigGoldBase" INTEGER);

CREATE TABLE "MercenaryHead" ("ID" INTEGER, "HeadType" INTEGER, "ImageAtlas" TEXT, "ImageIcon" TEXT, "Quality" INTEGER, "Ulock" INTEGER, "UlockID" INTEGER, "UlockNum" INTEGER, "UlockMessage" INTEGER);
INSERT INTO "MercenaryHead" VALUES (1, 1, 'HeroHead', 'Knight', 1, 1, 0, 0, 0);

CREATE TABLE "Message" ("ID" INTEGER, "MessageType" INTEGER, "PopupType" INTEGER, "IconAtlas" TEXT, "IconName" TEXT, "Button1" TEXT, "Button2" TEXT, "Jump" INTEGER, "MessageContent" TEXT);
INSERT INTO "Message" VALUES (210000084, 1, 1, '', '', 'OK', '', 0, 'Win this level before sweeping it.');
INSERT INTO "Message" VALUES (210100121, 1, 1, '', '', 'OK', '', 0, 'Msg_NoArcadeRank');

CREATE TABLE "MessageBox" ("ID" INTEGER, "MsgID" TEXT, "NPCPos" INTEGER, "BoxCenterX" INTEGER, "BoxCenterY" INTEGER);
INSERT INTO "MessageBox" VALUES (1, 'Guide_1', 1, 0, 0);

CREATE TABLE "Mine" ("ID" INTEGER, "ConsumeCurrency" INTEGER, "ConsumeNum" INTEGER, "UnitNum" INTEGER, "DropItem" INTEGER);
INSERT INTO "Mine" VALUES (1, 1, 10, 1, 1);

CREATE TABLE "MonomerBuff" ("ID" INTEGER, "StartEffect" TEXT, "LifeTime" INTEGER, "Interval" INTEGER, "Resume" INTEGER, "AffectData" TEXT);

CREATE TABLE "MonsterAi" ("ID" INTEGER, "MonsterID" INTEGER, "Counter" INTEGER, "HatredPoints" INTEGER, "CounterCD" INTEGER, "Scaler" INTEGER, "ScalerType" INTEGER, "Points" INTEGER, "Complete" TEXT, "Hatred1" INTEGER, "SkillRule" INTEGER, "AutoSkill" TEXT, "SkillStartCD" INTEGER, "SkillCD" INTEGER, "StartRule" INTEGER, "StartAction" INTEGER, "OverAction" INTEGER, "Condition" TEXT, "ConditionAction" TEXT, "DialogueID" INTEGER, "DefenseRange" INTEGER, "DefenseRange2" INTEGER);

CREATE TABLE "MonsterDrop" ("ID" INTEGER, "ItemType" INTEGER, "ItemIconAtlas" TEXT, "ItemIconName" TEXT, "ItemName" TEXT, "ItemDesc" TEXT, "ItemRange" TEXT, "TriggerType" INTEGER, "ItemEffect" INTEGER);
INSERT INTO "MonsterDrop" VALUES (1, 1, 'Item', 'Gold', 'Item_Name_9001', 'Item_Name_9001', '0', 1, 0);

CREATE TABLE "MonsterKill" ("ID" INTEGER, "MonsterKill" INTEGER, "KillReward" INTEGER);

CREATE TABLE "MysteryShop" ("ID" INTEGER, "ListID" TEXT, "ShowType" INTEGER);
INSERT INTO "MysteryShop" VALUES (1, '520004001', 1);
INSERT INTO "MysteryShop" VALUES (2, '520004002', 1);

CREATE TABLE "MysteryShopList" ("ID" INTEGER, "ItemID" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "MysteryShopList" VALUES (520004001, 4001, 120600001, 5);
INSERT INTO "MysteryShopList" VALUES (520004002, 4002, 120600001, 5);

CREATE TABLE "NewActivity" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "NewActivity_Huawei" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "NewActivity_Indonesia" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "NewActivity_MiddleEast" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "NewActivity_NorthAmerica" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "NewActivity_Russia" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "NewActivity_Test" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER);

CREATE TABLE "NormalAttack" ("ID" INTEGER, "StartEffect" TEXT, "StartSound" INTEGER, "StartDelay" INTEGER, "FlyEffect" TEXT, "FlySpeed" INTEGER, "CameraShake" INTEGER, "HitEffect" TEXT, "HitSound" INTEGER, "HitAction" TEXT, "SelectObject" INTEGER);
INSERT INTO "NormalAttack" VALUES (1, '0', 0, 0, '0', 0, 0, '1', 0, 'hit', 1);

CREATE TABLE "OnlineRewards" ("ID" INTEGER, "Condition" INTEGER, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER);
INSERT INTO "OnlineRewards" VALUES (1, 60, 120600001, 50, 0, 0, 0, 0);

CREATE TABLE "PassiveSkill" ("ID" INTEGER, "TriggerType" INTEGER, "Condition" INTEGER, "TrigerParam" INTEGER);

CREATE TABLE "PodName" ("RandomName3" TEXT, "RandomName4" TEXT);

CREATE TABLE "Power" ("ID" INTEGER, "Level" INTEGER, "IdealPower" INTEGER);
INSERT INTO "Power" VALUES (1, 1, 1000);
INSERT INTO "Power" VALUES (2, 2, 2000);
INSERT INTO "Power" VALUES (3, 3, 3000);

CREATE TABLE "Pre" ("ID" INTEGER, "Times" INTEGER, "Pre" TEXT, "Last" TEXT, "LastTime" INTEGER, "Post" TEXT);

CREATE TABLE "Qidao" ("ID" INTEGER, "NameKey" TEXT, "IconAtlas" TEXT, "IconName" TEXT, "SubType" INTEGER, "Effect" TEXT, "UlockVip" INTEGER, "FreeCd" INTEGER, "QidaoNeedItem" INTEGER, "QidaoItemNum" INTEGER, "FreeItemDropFirst" INTEGER, "ItemDropFirst" INTEGER, "FreeItemDrop" INTEGER, "ItemDrop" INTEGER, "Remark" TEXT, "DropMaxNum1" INTEGER, "ItemDrop1" INTEGER, "Remark1" TEXT, "DropMaxNum2" INTEGER, "ItemDrop2" INTEGER, "Remark2" TEXT, "DropMaxNum3" INTEGER, "ItemDrop3" INTEGER, "Remark3" TEXT, "DayTimeLimit" INTEGER, "ShowType" INTEGER, "Vip1QidaoItemNum" INTEGER, "Vip2QidaoItemNum" INTEGER, "Vip3QidaoItemNum" INTEGER, "Vip4QidaoItemNum" INTEGER, "Vip5QidaoItemNum" INTEGER, "Vip6QidaoItemNum" INTEGER, "Vip7QidaoItemNum" INTEGER, "Vip8QidaoItemNum" INTEGER, "Vip9QidaoItemNum" INTEGER, "Vip10QidaoItemNum" INTEGER, "Vip1Remark" TEXT, "Vip2Remark" TEXT, "Vip3Remark" TEXT, "Vip4Remark" TEXT, "Vip5Remark" TEXT, "Vip6Remark" TEXT, "Vip7Remark" TEXT, "Vip8Remark" TEXT, "Vip9Remark" TEXT, "Vip10Remark" TEXT);

CREATE TABLE "QidaoAll" ("ID" INTEGER, "SubType" INTEGER, "IconItem" INTEGER, "FreeItemDropFirst" INTEGER, "ItemDropFirst" INTEGER, "FreeItemDrop" INTEGER, "ItemDrop" INTEGER, "Vip1ItemDrop" INTEGER, "Vip2ItemDrop" INTEGER, "Vip3ItemDrop" INTEGER, "Vip4ItemDrop" INTEGER, "Vip5ItemDrop" INTEGER, "Vip6ItemDrop" INTEGER, "Vip7ItemDrop" INTEGER, "Vip8ItemDrop" INTEGER, "Vip9ItemDrop" INTEGER, "Vip10ItemDrop" INTEGER);

CREATE TABLE "QidaoSub" ("ID" INTEGER, "IconItem" INTEGER, "QidaoId" INTEGER);

CREATE TABLE "QidaoSub2" ("ID" INTEGER, "IconItem" INTEGER, "QidaoId" INTEGER);

CREATE TABLE "Quest" ("ID" INTEGER, "QuestType" INTEGER, "SubType" INTEGER, "Sort" INTEGER, "IconAtlas" TEXT, "IconName" TEXT, "QuestName" TEXT, "Describe" TEXT, "TargetDes" TEXT, "LockDes" TEXT, "NextQuestID" INTEGER, "Showtype" INTEGER, "UnlockGameEventID" INTEGER, "GameEventID" INTEGER, "RewardItem1" INTEGER, "RewardData1" INTEGER, "RewardItem2" INTEGER, "RewardData2" INTEGER, "RewardItem3" INTEGER, "RewardData3" INTEGER, "RewardItem4" INTEGER, "RewardData4" INTEGER, "JumpUI" INTEGER, "QuestQuality" INTEGER);
INSERT INTO "Quest" VALUES (1, 1, 1, 1, 'Quest', 'Main', 'Quest_Name_1', 'Quest_Name_1', 'Quest_Name_1', '', 2, 1, 0, 1, 120600001, 100, 5001, 1, 0, 0, 0, 0, 0, 1);
-- The main chain's next quest, which a claim of quest 1 takes (QuestMain.NextQuest reads its row): its goal is the corps
-- level that no role reaches (GameEvent 99), so the chain ends there.
INSERT INTO "Quest" VALUES (2, 1, 1, 2, 'Quest', 'Main', 'Quest_Name_2', 'Quest_Name_2', 'Quest_Name_2', '', 0, 1, 0, 99, 120600001, 100, 0, 0, 0, 0, 0, 0, 0, 1);

CREATE TABLE "RandomName" ("RandomName1" TEXT, "RandomName2" TEXT);
INSERT INTO "RandomName" VALUES ('Brave', 'Fox');
INSERT INTO "RandomName" VALUES ('Swift', 'Wolf');
INSERT INTO "RandomName" VALUES ('Silent', 'Hawk');

CREATE TABLE "Recharge" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER);

CREATE TABLE "Recharge_91" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_Huawei" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_HuaweiMexico" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_IAP" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_Indonesia_GP" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_ITOOLS" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_Mivito" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER, "Currency" TEXT);

CREATE TABLE "Recharge_PPSDK" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_telnenor_GP" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER, "Currency" TEXT);

CREATE TABLE "Recharge_Vietnam" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER);

CREATE TABLE "Recharge_Vietnam_android" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_Vietnam_googleplay" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_Vietnam_itunes" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_Vietnam_jailbreak" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER);

CREATE TABLE "Recharge_WarHeart_GP" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER, "Currency" TEXT);

CREATE TABLE "Recharge_WarHeart_russia" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "ShowPrice" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER, "FirstMin" INTEGER, "FirstMax" INTEGER, "SwitchRate" INTEGER, "IsFirstCharge" INTEGER, "Currency" TEXT, "WebName" TEXT, "WebDesc" TEXT, "CurrencyUSDPrice" TEXT);

CREATE TABLE "Recharge_ZFB" ("ID" INTEGER, "RechargeIconAtlas" TEXT, "RechargeIconName" TEXT, "RechargeName" TEXT, "RechargeDesc" TEXT, "CurrencyAtlas" TEXT, "CurrencyIcon" TEXT, "RMBPrice" INTEGER, "TokenNum" INTEGER, "PurchaseTimes" INTEGER, "GoldNumber" INTEGER, "IDString" TEXT, "MonthCardDay" INTEGER);

CREATE TABLE "Refirst_91" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_Huawei" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_IAP" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_Indonesia_GP" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_ITOOLS" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_PPSDK" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_Vietnam_android" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_Vietnam_googleplay" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_Vietnam_itunes" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Refirst_Vietnam_jailbreak" ("ID" INTEGER, "Price" INTEGER, "GoldNumber" INTEGER);

CREATE TABLE "Restraint" ("ID" INTEGER, "Armor1" INTEGER, "Armor2" INTEGER, "Armor3" INTEGER);

CREATE TABLE "Rule" ("ID" INTEGER, "Attribute1" INTEGER, "Probability1" INTEGER, "Attribute2" INTEGER, "Probability2" INTEGER, "Attribute3" INTEGER, "Probability3" INTEGER, "Attribute4" INTEGER, "Probability4" INTEGER, "Attribute5" INTEGER, "Probability5" INTEGER, "Attribute6" INTEGER, "Probability6" INTEGER, "Attribute7" INTEGER, "Probability7" INTEGER, "Attribute8" INTEGER, "Probability8" INTEGER);

CREATE TABLE "SceneBuff" ("ID" INTEGER, "NPCID" INTEGER, "LifeTime" INTEGER, "OffsetPos" TEXT, "BindTarget" INTEGER);

CREATE TABLE "Scoremain" ("ID" INTEGER, "Demand" INTEGER, "Next" INTEGER, "Name" TEXT, "Type" INTEGER, "Des" TEXT, "Bonus" INTEGER, "BonusData" INTEGER, "Condition" INTEGER, "Data1" INTEGER, "Data2" INTEGER, "Data3" INTEGER, "QuestId" INTEGER);
INSERT INTO "Scoremain" VALUES (1, 1, 0, 'Achieve_Name_1', 1, 'Achieve_Name_1', 120600001, 100, 1, 100, 0, 0, 1);

CREATE TABLE "Setting" ("Key" TEXT, "Value" TEXT);
INSERT INTO "Setting" VALUES ('LoadingTime', '10');
INSERT INTO "Setting" VALUES ('SendAndRecvTime', '10');
INSERT INTO "Setting" VALUES ('ChatRefreshCD', '10');
INSERT INTO "Setting" VALUES ('ChatHeartbeatInterval', '30');
INSERT INTO "Setting" VALUES ('HearBeatIntervalInBattle', '30');
INSERT INTO "Setting" VALUES ('RechargeRequestTime', '5');
INSERT INTO "Setting" VALUES ('RechargeRequestNum', '3');
INSERT INTO "Setting" VALUES ('LoadingImageNum', '1');
INSERT INTO "Setting" VALUES ('ShowHeadNetDelay', '800');
INSERT INTO "Setting" VALUES ('RollNoticeTime', '10');
INSERT INTO "Setting" VALUES ('AiCD', '1');
INSERT INTO "Setting" VALUES ('ArenaBattleTime', '90');
INSERT INTO "Setting" VALUES ('ArenaStartTime', '3');
INSERT INTO "Setting" VALUES ('AttackPosAngle', '30');
INSERT INTO "Setting" VALUES ('AttackPosDistance', '20');
INSERT INTO "Setting" VALUES ('AttackSpeedTransformRate', '100');
INSERT INTO "Setting" VALUES ('MoveSpeedTransformRate', '1');
INSERT INTO "Setting" VALUES ('AutoCombatEnterNextRoomDelay', '2');
INSERT INTO "Setting" VALUES ('LastActorDieTimeScaleDuration', '1');
INSERT INTO "Setting" VALUES ('HitProtectInterval', '500');
INSERT INTO "Setting" VALUES ('HitStiffInterval', '300');
INSERT INTO "Setting" VALUES ('PublicCD', '500');
INSERT INTO "Setting" VALUES ('PVPSkillDelay', '1');
INSERT INTO "Setting" VALUES ('PVPLevelID', '130900001');
INSERT INTO "Setting" VALUES ('SkillPrepareBlackEffectTimes', '500');
INSERT INTO "Setting" VALUES ('SkillPrepareFlashEffect', 'SkillPrepareFlash');
INSERT INTO "Setting" VALUES ('SkillReadySoundName', 'SkillReady');
INSERT INTO "Setting" VALUES ('SelectSoundName', 'Select');
INSERT INTO "Setting" VALUES ('CritSoundName', 'Crit');
INSERT INTO "Setting" VALUES ('WaveDirectory', 'Sound/');
INSERT INTO "Setting" VALUES ('EffectSkillUp', 'SkillUp');
INSERT INTO "Setting" VALUES ('EffectMercenaryUp', 'MercenaryUp');
INSERT INTO "Setting" VALUES ('LevelSpeedUp', '2');
INSERT INTO "Setting" VALUES ('LevelSpeedUpLevel', '1');
INSERT INTO "Setting" VALUES ('LevelSpeedUpVipLevel', '0');
INSERT INTO "Setting" VALUES ('ReviveDisableLevelType', '3,4');
INSERT INTO "Setting" VALUES ('EnetgyMenu', '1/2');
INSERT INTO "Setting" VALUES ('Edge_Down', '0.1');
INSERT INTO "Setting" VALUES ('Edge_Up', '0.2');
INSERT INTO "Setting" VALUES ('Edge_LeftRight', '0.05');
INSERT INTO "Setting" VALUES ('MainSceneActorHeadIcon', '1');
INSERT INTO "Setting" VALUES ('MainSceneActorHeadPosY', '120');
INSERT INTO "Setting" VALUES ('HeroStorageActorHeadPosY', '120');
INSERT INTO "Setting" VALUES ('FirstMainGuideID', '1');
INSERT INTO "Setting" VALUES ('FirstMainQuestID', '1');
INSERT INTO "Setting" VALUES ('FirstRechargeIconAtlas', 'Common');
INSERT INTO "Setting" VALUES ('FirstRechargeIconName', 'FirstRecharge');
INSERT INTO "Setting" VALUES ('Shilianchang', '10,10,10');
INSERT INTO "Setting" VALUES ('White', 'ffffff');
INSERT INTO "Setting" VALUES ('Blue', '3fa9f5');
INSERT INTO "Setting" VALUES ('Violet', 'b36bff');
INSERT INTO "Setting" VALUES ('Orange', 'ff9b2f');
INSERT INTO "Setting" VALUES ('Occupation1', 'Occupation_1');
INSERT INTO "Setting" VALUES ('Quality1', 'Quality_1');
INSERT INTO "Setting" VALUES ('Quality2', 'Quality_2');
INSERT INTO "Setting" VALUES ('Shuxing1', 'Shuxing_1');
INSERT INTO "Setting" VALUES ('Shuxing2', 'Shuxing_2');
INSERT INTO "Setting" VALUES ('StandPos1', '-200,0,0');
INSERT INTO "Setting" VALUES ('StandPos2', '-260,60,0');
INSERT INTO "Setting" VALUES ('StandPos3', '-260,-60,0');
INSERT INTO "Setting" VALUES ('EnemyStandPos1', '200,0,0');
INSERT INTO "Setting" VALUES ('EnemyStandPos2', '260,60,0');
INSERT INTO "Setting" VALUES ('EnemyStandPos3', '260,-60,0');

CREATE TABLE "Setting1" ("Key" TEXT, "Value" INTEGER);
INSERT INTO "Setting1" VALUES ('DefaultHeroID', 100100001);
INSERT INTO "Setting1" VALUES ('DefaultHero', 1);
INSERT INTO "Setting1" VALUES ('DefaultEnergy', 60);
INSERT INTO "Setting1" VALUES ('MaxEnergy', 200);
INSERT INTO "Setting1" VALUES ('EnergyRecover', 360);
INSERT INTO "Setting1" VALUES ('BuyEnergy', 60);
INSERT INTO "Setting1" VALUES ('BuyEnergyAdd', 0);
INSERT INTO "Setting1" VALUES ('BuyEnergyTokenBase', 50);
INSERT INTO "Setting1" VALUES ('BuyEnergyTokenAdd', 10);
INSERT INTO "Setting1" VALUES ('HeroLevel', 5);
INSERT INTO "Setting1" VALUES ('StrengthenTheLevel', 5);
INSERT INTO "Setting1" VALUES ('Reinforcement', 10);
INSERT INTO "Setting1" VALUES ('EquitStrengthen1', 100);
INSERT INTO "Setting1" VALUES ('EquitStrengthen2', 10);
INSERT INTO "Setting1" VALUES ('EquitStrengthen3', 20);
INSERT INTO "Setting1" VALUES ('EquitStrengthen4', 40);
INSERT INTO "Setting1" VALUES ('EquitStrengthen5', 1);
INSERT INTO "Setting1" VALUES ('EquitStrengthen6', 1);
INSERT INTO "Setting1" VALUES ('EquitStrengthen7', 2);
INSERT INTO "Setting1" VALUES ('EquitStrengthen8', 4);
INSERT INTO "Setting1" VALUES ('Xilian0', 5);
INSERT INTO "Setting1" VALUES ('XilianValue0', 500);
INSERT INTO "Setting1" VALUES ('Xilian1', 10);
INSERT INTO "Setting1" VALUES ('XilianValue1', 1000);
INSERT INTO "Setting1" VALUES ('Rename1', 0);
INSERT INTO "Setting1" VALUES ('Rename2', 100);
INSERT INTO "Setting1" VALUES ('Rename3', 200);
INSERT INTO "Setting1" VALUES ('Rename4', 300);
INSERT INTO "Setting1" VALUES ('SweepNeedVIPLV', 0);
INSERT INTO "Setting1" VALUES ('SweepJumpNeedVIPLV', 1);
INSERT INTO "Setting1" VALUES ('SaoDangTotalTime', 600);
INSERT INTO "Setting1" VALUES ('SaoDangCleanGold', 10);
INSERT INTO "Setting1" VALUES ('DungeonResetGold', 50);
INSERT INTO "Setting1" VALUES ('DungeonScoreBase', 10);
INSERT INTO "Setting1" VALUES ('ChallengeClearCD', 10);
INSERT INTO "Setting1" VALUES ('FriendCD', 60);
INSERT INTO "Setting1" VALUES ('FriendClearCD', 10);
INSERT INTO "Setting1" VALUES ('FriendEnergy', 2);
INSERT INTO "Setting1" VALUES ('FriendFightCD', 600);
INSERT INTO "Setting1" VALUES ('FriendFightItem', 5001);
INSERT INTO "Setting1" VALUES ('FriendFightNum', 1);
INSERT INTO "Setting1" VALUES ('FriendPraiseCost', 100);
INSERT INTO "Setting1" VALUES ('FriendPraiseRefresh', 10);
INSERT INTO "Setting1" VALUES ('FinishQuestCost', 10);
INSERT INTO "Setting1" VALUES ('RefreshQuestCost', 10);
INSERT INTO "Setting1" VALUES ('SignCost', 10);
INSERT INTO "Setting1" VALUES ('MysteryShopRefreshTime', 7200);
INSERT INTO "Setting1" VALUES ('MysteryShopRefreshToken', 20);
INSERT INTO "Setting1" VALUES ('CreateUnionGold', 10000);
INSERT INTO "Setting1" VALUES ('CreateUnionToken', 100);
INSERT INTO "Setting1" VALUES ('CreateUnionVIP', 1);
INSERT INTO "Setting1" VALUES ('JueDouText1', 600);
INSERT INTO "Setting1" VALUES ('JueDouTiaoZhan', 5);
INSERT INTO "Setting1" VALUES ('CrusadeShopInitial', 10);
INSERT INTO "Setting1" VALUES ('CrusadeShopPeak', 100);
INSERT INTO "Setting1" VALUES ('CrusadeShopStep', 10);
INSERT INTO "Setting1" VALUES ('ExpeditionInitial', 1);
INSERT INTO "Setting1" VALUES ('ExpeditionPeak', 10);
INSERT INTO "Setting1" VALUES ('ExpeditionStep', 1);
INSERT INTO "Setting1" VALUES ('ExpeditionShopInitial', 10);
INSERT INTO "Setting1" VALUES ('ExpeditionShopPeak', 100);
INSERT INTO "Setting1" VALUES ('ExpeditionShopStep', 10);
INSERT INTO "Setting1" VALUES ('HonourShopInitial', 10);
INSERT INTO "Setting1" VALUES ('HonourShopPeak', 100);
INSERT INTO "Setting1" VALUES ('HonourShopStep', 10);
INSERT INTO "Setting1" VALUES ('JueDouShopInitial', 10);
INSERT INTO "Setting1" VALUES ('JueDouShopPeak', 100);
INSERT INTO "Setting1" VALUES ('JueDouShopStep', 10);

CREATE TABLE "Shop" ("ID" INTEGER, "ItemID" INTEGER, "ItemType" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER, "UnitNum" INTEGER, "InTime" TEXT, "OutTime" TEXT, "DiscountInTime" TEXT, "DiscountOutTime" TEXT, "DiscountPrice" INTEGER);
INSERT INTO "Shop" VALUES (1, 1001, 1, 120600001, 100, 1, '', '', '', '', 0);

CREATE TABLE "Sign" ("ID" INTEGER, "PropId" INTEGER, "Number" INTEGER, "VipLevel" INTEGER, "Month" INTEGER);
INSERT INTO "Sign" VALUES (1, 120600001, 100, 0, 1);

CREATE TABLE "SignAward" ("ID" INTEGER, "SignDays" INTEGER, "PropId1" INTEGER, "Number1" INTEGER, "PropId2" INTEGER, "Number2" INTEGER, "PropId3" INTEGER, "Number3" INTEGER);
INSERT INTO "SignAward" VALUES (1, 5, 5001, 1, 0, 0, 0, 0);

CREATE TABLE "SilentPassiveSkill" ("ID" INTEGER, "TriggerType" INTEGER, "Condition" INTEGER, "TrigerParam" INTEGER);

CREATE TABLE "SkillBindEffect" ("ID" INTEGER, "Name" TEXT, "EffectName" TEXT, "CareDir" INTEGER, "HeightOffset" INTEGER, "WidthOffset" INTEGER, "BeforeOrAfter" INTEGER, "OffsetPos" TEXT);
INSERT INTO "SkillBindEffect" VALUES (1, 'Slash', 'Slash', 1, 0, 0, 0, '0,0,0');

CREATE TABLE "SkillFlyEffect" ("ID" INTEGER, "Name" TEXT, "EffectName" TEXT, "HeightOffset" INTEGER, "WidthOffset" INTEGER, "BeforeOrAfter" INTEGER, "StartOffsetPos" TEXT, "EndOffsetPos" TEXT);
INSERT INTO "SkillFlyEffect" VALUES (1, 'Slash', 'SlashFly', 0, 0, 0, '0,0,0', '0,0,0');

CREATE TABLE "SkillMain" ("ID" INTEGER, "Name" TEXT, "Describe" TEXT, "FightingCoefficient" INTEGER, "SkillIconAtlas" TEXT, "SkillIconName" TEXT, "SkillType" INTEGER, "SubSkillID" INTEGER, "Target" INTEGER, "Range" INTEGER, "AffectData" TEXT, "AffectUpanishadSkillID" TEXT, "DecreaseUpanishadSkillCD" TEXT);
INSERT INTO "SkillMain" VALUES (101, 'Skill_Name_101', 'Skill_Desc_101', 1, 'Skill', 'Slash', 10, 101, 1, 100, '2', '0', '0');

CREATE TABLE "SkillPreLoad" ("ID" INTEGER, "BindEffect1" INTEGER, "BindEffect2" INTEGER, "BindEffect3" INTEGER, "FlyEffect1" INTEGER, "FlyEffect2" INTEGER);
INSERT INTO "SkillPreLoad" VALUES (101, 1, 0, 0, 1, 0);

CREATE TABLE "SkillSound" ("ID" INTEGER, "EffectName" TEXT);

CREATE TABLE "SortValue" ("ID" INTEGER, "ItemID" INTEGER);

CREATE TABLE "Sound" ("ID" INTEGER, "SoundPath" TEXT);
INSERT INTO "Sound" VALUES (330000001, 'Sound/Ui1');
INSERT INTO "Sound" VALUES (330000002, 'Sound/Ui2');
INSERT INTO "Sound" VALUES (330000003, 'Sound/Ui3');
INSERT INTO "Sound" VALUES (330000004, 'Sound/Ui4');
INSERT INTO "Sound" VALUES (330000005, 'Sound/Ui5');
INSERT INTO "Sound" VALUES (330000006, 'Sound/Ui6');
INSERT INTO "Sound" VALUES (330000007, 'Sound/Ui7');
INSERT INTO "Sound" VALUES (330000008, 'Sound/Ui8');

CREATE TABLE "SpecialSkill" ("ID" INTEGER, "SkillType" INTEGER, "SkillParam1" INTEGER, "SkillParam2" INTEGER, "SkillParam3" INTEGER, "SkillParam4" INTEGER, "SkillParam5" INTEGER, "SkillParam6" INTEGER, "SkillParam7" INTEGER, "SkillParam8" INTEGER, "SkillParam9" INTEGER);

CREATE TABLE "StoryEffect" ("ID" INTEGER, "Name" TEXT, "EffectName" TEXT);

CREATE TABLE "SubGuide" ("ID" INTEGER, "ActiveUI" INTEGER, "NextSubGuide" TEXT, "EndControlType" INTEGER, "EndEventID" INTEGER, "DialogueID" INTEGER, "MessageBoxID" INTEGER, "ClickGuideID" INTEGER, "SkipBox" INTEGER);
INSERT INTO "SubGuide" VALUES (1, 33, '0', 3, 0, 0, 1, 1, 0);

CREATE TABLE "SubQuest" ("ID" INTEGER, "FirstQuestID" INTEGER);

CREATE TABLE "SuitResolution" ("Resolution" INTEGER, "ActorXRate" INTEGER, "ActorYRate" INTEGER, "UIXRate" INTEGER, "UIYRate" INTEGER);
INSERT INTO "SuitResolution" VALUES (9600640, 100, 100, 100, 100);

CREATE TABLE "TalentSkill" ("ID" INTEGER, "TalentIconAtlas" TEXT, "TalentIconName" TEXT, "Name" TEXT, "Des" TEXT, "InitAtrri" INTEGER, "Number" INTEGER, "Growing" INTEGER, "Depletion" INTEGER, "DepGrow1" INTEGER, "DepGrow2" INTEGER, "DepGrow3" INTEGER, "Skill" INTEGER, "OpenLevel" INTEGER, "AdvancedNewID" INTEGER, "AdvancedTxt" TEXT);
INSERT INTO "TalentSkill" VALUES (1, 'Skill', 'Strength', 'Talent_Name_1', 'Talent_Desc_1', 1, 10, 10, 100, 10, 0, 0, 101, 1, 1, '');

CREATE TABLE "Target" ("ID" INTEGER, "Aim" INTEGER, "Team" INTEGER, "RangeType" INTEGER, "RangeParam" TEXT, "Warning" INTEGER);

CREATE TABLE "tower" ("ID" INTEGER, "TowerName" TEXT, "TowerPhase" INTEGER, "TowerSubLevel" TEXT, "TowerPhaseDesc" TEXT, "TowerBackgroundPath" TEXT, "TowerBackgroundName" TEXT, "TowerText" TEXT, "LevelRewardID" INTEGER, "LevelIconAtlas" TEXT, "LevelIconName" TEXT);
INSERT INTO "tower" VALUES (130100001, 'Floor_Name_1', 1, '130000001,130000002,130000003', 'Floor_Phase_1', 'Forest', 'Forest', 'Floor_Text_1', 1, 'Level', 'Forest');

CREATE TABLE "Trigger" ("ID" INTEGER, "Type" INTEGER, "ConditionType" INTEGER, "Condition" INTEGER, "CastDelay" INTEGER, "CD" INTEGER);

CREATE TABLE "TriggerMore" ("ID" INTEGER, "TriggerType" TEXT, "TriggerID" TEXT);

CREATE TABLE "UnionLevel" ("ID" INTEGER, "UnionLevelLevel" INTEGER, "UnionLevelExp" INTEGER, "RelateLevelID" INTEGER, "CostGold" INTEGER, "EnterNum" INTEGER, "LevelDesc" TEXT, "DropStaffID1" INTEGER, "DropStaffID2" INTEGER, "DropStaffID3" INTEGER, "InsetAtlas" TEXT, "InsetName" TEXT, "BattleTime" INTEGER);

CREATE TABLE "UnionMain" ("ID" INTEGER, "UnionLevel" INTEGER, "UnionExp" INTEGER, "UnionIconAtlas" TEXT, "UnionIconName" TEXT, "UnionMember" INTEGER, "UnionEnergy" INTEGER);
INSERT INTO "UnionMain" VALUES (1, 1, 1000, 'Guild', 'Flag', 20, 10);

CREATE TABLE "UnionMessage" ("ID" INTEGER, "MessageType" INTEGER, "MessageText" TEXT);

CREATE TABLE "UnionShopExp" ("ID" INTEGER, "UnionShopLevel" INTEGER, "UnionShopExp" INTEGER);

CREATE TABLE "UnionShopItem" ("ID" INTEGER, "ShopItemID" INTEGER, "UnlockLevel" INTEGER, "LevelNum1" INTEGER, "LevelNum2" INTEGER, "LevelNum3" INTEGER, "LevelNum4" INTEGER, "LevelNum5" INTEGER, "LevelNum6" INTEGER, "LevelNum7" INTEGER, "LevelNum8" INTEGER, "LevelNum9" INTEGER, "LevelNum10" INTEGER, "NeedContribution" INTEGER);

CREATE TABLE "UnionStaff" ("ID" INTEGER, "ItemID" INTEGER, "AddExp" INTEGER, "AddContribution" INTEGER, "UnionLevelNum" INTEGER);

CREATE TABLE "Unlock" ("ID" INTEGER, "SystemType" INTEGER, "Value" INTEGER);

CREATE TABLE "UpanishadMainSkill" ("ID" INTEGER, "SkillIconAtlas" TEXT, "SkillIconName" TEXT, "DarkSkillIconAtlas" TEXT, "DarkSkillIconName" TEXT, "Name" TEXT, "MaxLevel" INTEGER, "MercenaryLevel" INTEGER, "UnlockID1" INTEGER, "UnlockLevel1" INTEGER, "UnlockID2" INTEGER, "UnlockLevel2" INTEGER, "ReadySkillEffect" TEXT, "CastSkillEffect" TEXT);
INSERT INTO "UpanishadMainSkill" VALUES (140900001, 'Skill', 'Final', 'Skill', 'FinalDark', 'Skill_Name_101', 2, 1, 0, 0, 0, 0, '', '');

CREATE TABLE "UpanishadSkill" ("ID" INTEGER, "Describe" TEXT, "SkillMainId" INTEGER, "CostItem1" INTEGER, "CostNum1" INTEGER, "CostItem2" INTEGER, "CostNum2" INTEGER);
INSERT INTO "UpanishadSkill" VALUES (140900100, 'Skill_Desc_101', 101, 120600001, 50, 0, 0);
INSERT INTO "UpanishadSkill" VALUES (140900101, 'Skill_Desc_101', 101, 120600001, 100, 0, 0);
INSERT INTO "UpanishadSkill" VALUES (140900102, 'Skill_Desc_101', 101, 120600001, 150, 0, 0);

CREATE TABLE "Upgrade" ("ID" INTEGER, "StepType" INTEGER, "StepDataType" INTEGER, "StepData" INTEGER);

CREATE TABLE "Vip" ("ID" INTEGER, "Level" INTEGER, "Crystal" INTEGER, "NeedCrystalNums" INTEGER, "Buythephysicalnumber" INTEGER, "Uppelimitoffriends" INTEGER, "Testfield" INTEGER, "TestfieldBuy" INTEGER, "Thearena" INTEGER, "Brave" INTEGER, "BraveBuy" INTEGER, "VIPgiftbag" INTEGER, "EquipAutoStrenghenOpen" INTEGER, "GemAutoSynthesisOpen" INTEGER, "DigGoldDayTime" INTEGER, "WorldBoss" INTEGER, "JueDou" INTEGER, "GuanQiaSaoDangCD" INTEGER, "Juren" INTEGER, "GeBuLin" INTEGER, "BOSSDiaoLuo" INTEGER, "Expedition" INTEGER, "YiJianSaoDang" INTEGER, "FriendPraiseNum" INTEGER, "Luckydrawforfree" INTEGER, "CoolDown1" INTEGER, "CoolDown2" INTEGER, "CoolDown3" INTEGER, "Tavernposition" INTEGER, "Gemsynthesis" INTEGER, "Removestones" INTEGER, "Refiningelements" INTEGER, "Fullscreenbroadcast" INTEGER, "Guild" INTEGER, "TrainingExpVip" INTEGER, "TrainingNumBase" INTEGER, "SaoDangTime" INTEGER, "DianGold" INTEGER);
INSERT INTO "Vip" VALUES (320000000, 0, 0, 100, 2, 20, 1, 0, 5, 1, 0, 0, 0, 0, 3, 1, 5, 600, 0, 0, 0, 1, 0, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 3);
INSERT INTO "Vip" VALUES (320000001, 1, 100, 200, 3, 25, 1, 0, 5, 1, 0, 0, 0, 0, 4, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 4);
INSERT INTO "Vip" VALUES (320000002, 2, 200, 300, 4, 30, 1, 0, 5, 1, 0, 0, 0, 0, 5, 1, 5, 600, 0, 0, 0, 1, 1, 5, 0, 600, 3600, 86400, 3, 0, 0, 0, 0, 1, 0, 1, 10, 5);

CREATE TABLE "Weapon" ("ID" INTEGER, "Name" TEXT, "ResAtalas" TEXT, "BoneName1" TEXT, "TextureName1" TEXT, "BoneName2" TEXT, "TextureName2" TEXT, "EffectName1" TEXT, "EffectName2" TEXT);
INSERT INTO "Weapon" VALUES (1, 'Sword', 'Knight', 'weapon', 'Sword', '', '', '', '');

CREATE TABLE "WorldBOSS" ("ID" INTEGER, "LevelID" INTEGER, "StartTime" INTEGER, "EndTime" INTEGER, "DefaultHP" INTEGER, "DefaultLevel" INTEGER);

COMMIT;
