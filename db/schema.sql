-- Quest 2 database on MariaDB (SQL Server's stand-in). One table for each DatabaseObject class that
-- SQLDatabaseProvider reads and writes, one column for each [GetFromDB]/[SetToDB] property, of the same name.
-- A view {Tbl}_List adds the columns that are read from other tables.
-- Every table has Id and Deleted (Remove{T}ById marks the row deleted; Get{T}List with @GetDeletedRecordFlag=1 lists
-- those). A column commented 'get' is read only: crud.sql gives it no parameter of Add{T}/Set{T}ById.
-- crud.sql writes the standard procedures of each type in QType from these tables (see procedures.sql).

-- The types that the procedures know: Name is the class name in the procedure names (Get{Name}List, Add{Name}),
-- Tbl its table (Item holds AccessPointQuest, AccessPointQuest2 and Controller_Quest, told apart by Item.TypeName),
-- SubEventType (SubEventTypeEnum) and IdColumn (the Event column of the entity) are what the journal event of an
-- Add/Set/Remove holds (Event.GetObjectTypeForObjectOperation/GetObjectIDForObjectOperation); NULL: no journal event.
-- Extra: parameters of Add{Name}/Set{Tbl}ById that are no column; Check runs before the row is written, Links after
-- (procedures.sql).
CREATE TABLE QType (Name VARCHAR(64) PRIMARY KEY, Tbl VARCHAR(64) NOT NULL, SubEventType INT, IdColumn VARCHAR(64),
	Extra TEXT, `Check` TEXT, Links TEXT);
INSERT INTO QType (Name, Tbl, SubEventType, IdColumn) VALUES
('User','User',2,'UserId'), ('Post','Post',3,'PostId'), ('AccessPointQuest','Item',4,'ItemId'),
('AccessPointQuest2','Item',5,'ItemId'), ('AccessRight','AccessRight',6,'AccessRightId'),
('BaseWorkSchedule','BaseWorkSchedule',7,'BaseWorkScheduleId'),
('BusinessLogicalServer','BusinessLogicalServer',8,'BusinessLogicalServerId'), ('Calendar','Calendar',9,'CalendarId'),
('Department','Department',10,'DepartmentId'), ('Device','Device',44,'DeviceId'),
('Device_Quest','Device',44,'DeviceId'), ('DeviceServer','DeviceServer',13,'DeviceServerId'), ('Key','Key',14,'KeyId'), ('Operator','Operator',15,'OperatorEntId'),
('Role','Role',16,'RoleId'), ('Schedule','Schedule',17,'ScheduleId'), ('SecurityPolicy','SecurityPolicy',18,'SecurityPolicyId'),
('WorkSchedule','WorkSchedule',20,'WorkScheduleId'), ('WorkTimeDoorGroup','WorkTimeDoorGroup',21,'WorkTimeDoorGroupId'),
('AbsenceType','AbsenceType',22,'AbsenceTypeId'), ('Absence','Absence',23,'AbsenceId'),
('EventReportTemplate','EventReportTemplate',24,'EventReportTemplateId'),
('WorkTimeReportTemplate','WorkTimeReportTemplate',27,'WorkTimeReportTemplateId'),
('Controller_Quest','Item',43,'ItemId'), ('QuestConfig','-',47,'DeviceServerId'),
('PassageWindow','PassageWindow',51,'PassageWindowId'), ('AccessPointGroup_APB','AccessPointGroup_APB',53,'AccessPointGroup_APBId'),
('Badge','Badge',54,'BadgeId'), ('Firm','Firm',55,'FirmId'), ('Car','Car',56,'CarId'),
('EventType','EventType',NULL,NULL), ('SubEventType','SubEventType',NULL,NULL), ('KeyType','KeyType',NULL,NULL),
('ScheduleType','ScheduleType',NULL,NULL), ('DeviceType','DeviceType',NULL,NULL), ('Event','Event',NULL,NULL),
('Link_EventTypeAndSubEventType','Link_EventTypeAndSubEventType',NULL,NULL),
('Link_ScheduleAndItem','Link_ScheduleAndItem',NULL,NULL), ('Link_SecurityPolicyAndRole','Link_SecurityPolicyAndRole',NULL,NULL),
('Link_ItemAndRole','Link_ItemAndRole',NULL,NULL), ('Link_WorkTimeDoorGroupAndItem','Link_WorkTimeDoorGroupAndItem',NULL,NULL),
('Link_AccessRightAndUser','Link_AccessRightAndUser',NULL,NULL),
('Link_AccessPointAndAccessPointGroup_APB','Link_AccessPointAndAccessPointGroup_APB',NULL,NULL);
UPDATE QType SET Extra = 'IN Links MEDIUMTEXT', Links = CONCAT('CALL QLinks(''', Name, ''', Id, Links)')
	WHERE Name IN ('AccessRight', 'AccessPointGroup_APB', 'Role', 'SecurityPolicy', 'WorkTimeDoorGroup');
UPDATE QType SET Extra = 'IN UserPhotoStream LONGBLOB, IN GroupUpdateFlag INT, IN KeyLinks MEDIUMTEXT, IN CarLinks MEDIUMTEXT, IN AccessRightLinks MEDIUMTEXT',
	Links = 'CALL QUserLinks(Id, UserPhotoStream, GroupUpdateFlag, KeyLinks, CarLinks, AccessRightLinks)' WHERE Name = 'User';
UPDATE QType SET `Check` = 'CALL QCheckOperator(Id, Login)' WHERE Name = 'Operator';
UPDATE QType SET `Check` = 'CALL QCheckController(DeviceID, Integer_05)', Links = 'CALL QControllerDoors(Id, Name, DeviceID, Integer_07, 1)'
	WHERE Name = 'Controller_Quest';
UPDATE QType SET `Check` = 'CALL QCheckPassageWindow(Id, ItemId)' WHERE Name = 'PassageWindow';

CREATE TABLE DBVersion (Major INT, Minor INT, Build INT, Revision INT);
CREATE TABLE TaskConfig (Id INT PRIMARY KEY, TaskConfigXML MEDIUMTEXT);

CREATE TABLE EventType (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT);
CREATE TABLE SubEventType LIKE EventType;
CREATE TABLE KeyType LIKE EventType;
CREATE TABLE ScheduleType LIKE EventType;
CREATE TABLE AccessRight LIKE EventType;
CREATE TABLE WorkTimeDoorGroup LIKE EventType;
CREATE TABLE BusinessLogicalServer LIKE EventType;
CREATE TABLE Link_EventTypeAndSubEventType (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	EventTypeId INT, SubEventTypeId INT);
CREATE TABLE Post (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, Name VARCHAR(255), NameEng VARCHAR(255));
CREATE TABLE Firm LIKE Post;
CREATE TABLE Department (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), NameEng VARCHAR(255), ParentDepartmentId INT);
CREATE TABLE DeviceType (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, XmlParam MEDIUMTEXT);
CREATE TABLE DeviceServer (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, BusinessLogicServerID INT, XmlParam MEDIUMTEXT, DeviceTypeID INT);
CREATE TABLE Device (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, DeviceServerID INT, DeviceTypeID INT, Integer_01 INT, Integer_02 INT);
CREATE TABLE Item (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, TypeName VARCHAR(64) NOT NULL,
	Name VARCHAR(255), Description TEXT, ItemTypeId INT, DeviceID INT, ParentID INT,
	Integer_01 INT, Integer_02 INT, Integer_03 INT, Integer_04 INT, Integer_05 INT, Integer_06 INT, Integer_07 INT,
	Integer_08 INT, Integer_09 INT, Word_01 BOOL, Word_02 BOOL, Word_03 BOOL);
CREATE TABLE `User` (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	LastName VARCHAR(255), FirstName VARCHAR(255), MiddleName VARCHAR(255), UserNumber VARCHAR(255), DepartmentId INT,
	WID VARCHAR(255), AccessTimeLimited_From DATETIME, AccessTimeLimited_Till DATETIME, AccessTimeLimited_On BOOL,
	PostId INT, BadgeId INT, WorkTimeDoorGroupId INT, WorkScheduleId INT,
	Comment1 TEXT, Comment2 TEXT, Comment3 TEXT, Comment4 TEXT, Comment5 TEXT,
	Comment6 TEXT, Comment7 TEXT, Comment8 TEXT, Comment9 TEXT, Comment10 TEXT,
	Comment11 TEXT, Comment12 TEXT,
	PassportSerial VARCHAR(255), PassportNumber VARCHAR(255), PassportProvider TEXT, PassportProviderCode VARCHAR(255),
	PassportReceiptDate DATETIME, PnoneNumberWork VARCHAR(255), PnoneNumberPersonal VARCHAR(255),
	PnoneNumberAdditional1 VARCHAR(255), PnoneNumberAdditional2 VARCHAR(255), FirmId INT,
	LastNameEng VARCHAR(255), FirstNameEng VARCHAR(255), Description TEXT, LanviToStatus INT, WorkTypeID INT,
	DateChange DATETIME, CompanyID INT);
-- Id: the user's Id
CREATE TABLE UserPhoto (Id INT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, UserPhotoStream LONGBLOB, PhotoTime DATETIME);
CREATE TABLE `Key` (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	KeyCode VARCHAR(255), Description TEXT, KeyTypeID INT, UserID INT);
CREATE TABLE Car (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	CarModel VARCHAR(255), Color VARCHAR(255), `Number` VARCHAR(255), ParkNumbers TEXT,
	AccessGranted_Till DATETIME, UserID INT, BadgeID INT);
CREATE TABLE Badge (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), DescriptionEnt TEXT, Parameters_XML MEDIUMTEXT, Background LONGBLOB, `Type` INT);
CREATE TABLE Schedule (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, ScheduleTypeId INT, ScheduleParameters MEDIUMTEXT);
CREATE TABLE AccessPointGroup_APB (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, Amnesty BOOL, TimeOfAmnesty DATETIME);
CREATE TABLE Operator (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	RoleID INT, UserID INT, Login VARCHAR(64), `Password` VARCHAR(255), ReadOnly BOOL NOT NULL DEFAULT 0 COMMENT 'get');
CREATE TABLE Role (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, ReadOnly BOOL NOT NULL DEFAULT 0 COMMENT 'get');
CREATE TABLE SecurityPolicy (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, ParentID INT, Rights MEDIUMTEXT, ReadOnly BOOL NOT NULL DEFAULT 0 COMMENT 'get');
CREATE TABLE Link_SecurityPolicyAndRole (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	SecurityPolicyID INT, RoleID INT);
CREATE TABLE Link_ItemAndRole (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, RoleID INT, ItemID INT);
CREATE TABLE Link_ScheduleAndItem (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	ItemID INT, ScheduleID INT, AccessRightID INT);
CREATE TABLE Link_AccessRightAndUser (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, GroupId INT, EntityId INT);
CREATE TABLE Link_AccessPointAndAccessPointGroup_APB LIKE Link_AccessRightAndUser;
CREATE TABLE Link_WorkTimeDoorGroupAndItem (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	WorkTimeDoorGroupId INT, ItemId INT, EnterPassType INT, ExitPassType INT);
CREATE TABLE PassageWindow (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, ItemId INT, PassageNumber INT);
CREATE TABLE Calendar (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, `Year` INT, DayAndTypeList MEDIUMTEXT);
CREATE TABLE BaseWorkSchedule (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), `Year` INT, СalendarId INT, TotalDays INT, DescriptionXML MEDIUMTEXT);
CREATE TABLE WorkSchedule (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0, Name VARCHAR(255),
	IgnoreDelayInterval INT, IgnoreOvertimeInterval INT, OffhourAdventInterval INT, FlexibleScheduleFlag INT,
	FlexibleScheduleDescriptionXML MEDIUMTEXT, DescriptionXML MEDIUMTEXT);
CREATE TABLE AbsenceType (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), SignOfType VARCHAR(255), WorktimeRate INT, Description TEXT);
CREATE TABLE Absence (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	WorktimeRate INT, UserId INT, AbsenceTypeId INT, AbsenceBegin DATETIME, AbsenceEnd DATETIME);
CREATE TABLE EventReportTemplate (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, DateCreation DATETIME, OperatorId INT, DateFrom DATETIME, DateTo DATETIME,
	PeriodTypeId INT, QueryTimeout INT, EventTypeOrSubEventTypeId INT, ReportSubTypeForDB INT, DescriptionXML MEDIUMTEXT);
CREATE TABLE WorkTimeReportTemplate (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	Name VARCHAR(255), Description TEXT, DateCreation DATETIME, OperatorId INT, DateFrom DATETIME, DateTo DATETIME,
	PeriodTypeId INT, QueryTimeout INT, EntityTypeId INT, EntityId INT, ReportTypeId INT, DescriptionXML MEDIUMTEXT);
CREATE VIEW User_List AS SELECT u.*, p.PhotoTime, IF(p.Id IS NULL, 0, 1) PS FROM `User` u LEFT JOIN UserPhoto p ON p.Id = u.Id;
CREATE VIEW Link_SecurityPolicyAndRole_List AS SELECT l.*, r.Name RoleName, s.Name SecurityPolicyName
	FROM Link_SecurityPolicyAndRole l LEFT JOIN Role r ON r.Id = l.RoleID LEFT JOIN SecurityPolicy s ON s.Id = l.SecurityPolicyID;
-- The journal. The entity columns that Event has no [SetToDB] for are written by the journal procedure QJournal only
-- (NULL: the default of the property, -1).
CREATE TABLE Event (Id INT AUTO_INCREMENT PRIMARY KEY, Deleted BOOL NOT NULL DEFAULT 0,
	`Time` DATETIME, EventTypeAndSubEventTypeLinkId INT, EntityTypeID INT, ExtSystemTypeID INT, Description TEXT,
	String_01 TEXT, Integer_01 INT, Integer_02 INT, Parameters_XML MEDIUMTEXT, OperatorId INT,
	BusinessLogicalServerId INT, DeviceServerId INT, DeviceId INT, ItemId INT, UserId INT, KeyId INT,
	CarId INT DEFAULT -1 COMMENT 'get', SecurityPolicyId INT DEFAULT -1 COMMENT 'get',
	OperatorEntId INT DEFAULT -1 COMMENT 'get', DeviceManagerServerId INT DEFAULT -1 COMMENT 'get',
	BadgeId INT DEFAULT -1 COMMENT 'get', FirmId INT DEFAULT -1 COMMENT 'get',
	AccessRightId INT DEFAULT -1 COMMENT 'get', PostId INT DEFAULT -1 COMMENT 'get',
	RoleId INT DEFAULT -1 COMMENT 'get', BaseWorkScheduleId INT DEFAULT -1 COMMENT 'get',
	CalendarId INT DEFAULT -1 COMMENT 'get', DepartmentId INT DEFAULT -1 COMMENT 'get',
	ScheduleId INT DEFAULT -1 COMMENT 'get', WorkScheduleId INT DEFAULT -1 COMMENT 'get',
	AbsenceTypeId INT DEFAULT -1 COMMENT 'get', AbsenceId INT DEFAULT -1 COMMENT 'get',
	EventReportTemplateId INT DEFAULT -1 COMMENT 'get', WorkTimeReportTemplateId INT DEFAULT -1 COMMENT 'get',
	WorkTimeDoorGroupId INT DEFAULT -1 COMMENT 'get', AccessPointGroup_APBId INT DEFAULT -1 COMMENT 'get',
	PassageWindowId INT DEFAULT -1 COMMENT 'get', KEY (`Time`));
