-- Quest 2's stored procedures on MariaDB: those that SQLDatabaseProvider calls by a fixed name, those of the
-- types whose Get/Add/Set does more than the standard ones of crud.sql, and the helpers of both (Q...).
-- A procedure fails with SIGNAL SQLSTATE '45000' and the name of a StoredProcResult as MESSAGE_TEXT, which
-- OperationResult(Exception) reads. Parameters are named as the properties, so columns are always qualified.
DELIMITER ;;

-- Text of an XML attribute or element (ExtractValue keeps the entities), NULL when empty.
CREATE FUNCTION QXml(x MEDIUMTEXT, path VARCHAR(255)) RETURNS TEXT DETERMINISTIC
	RETURN NULLIF(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(x, path),
		'&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&amp;', '&'), '');;

-- An attribute of the object in the Event XML of DatabaseObject.Event (<Root><EventList><Event .../>).
CREATE FUNCTION QEvent(x MEDIUMTEXT, attribute VARCHAR(64)) RETURNS TEXT DETERMINISTIC
	RETURN QXml(x, CONCAT('/Root/EventList/Event/@', attribute));;

-- The temporary table QRow (n, a, b, c) gets attributes a, b, c of each element at path in x.
CREATE PROCEDURE QRows(IN x MEDIUMTEXT, IN path VARCHAR(255), IN a VARCHAR(64), IN b VARCHAR(64), IN c VARCHAR(64))
BEGIN
	DECLARE i INT DEFAULT 1;
	DECLARE n INT DEFAULT ExtractValue(x, CONCAT('count(', path, ')'));
	CREATE TEMPORARY TABLE IF NOT EXISTS QRow (n INT, a INT, b INT, c INT);
	DELETE FROM QRow;
	WHILE i <= n DO
		INSERT INTO QRow VALUES (i, QXml(x, CONCAT(path, '[', i, ']/@', a)), QXml(x, CONCAT(path, '[', i, ']/@', IFNULL(b, 'QNone'))),
			QXml(x, CONCAT(path, '[', i, ']/@', IFNULL(c, 'QNone'))));
		SET i = i + 1;
	END WHILE;
END;;

-- The journal event of an operator's Add (op 2), Remove (3) or Change (4) of the object eid of type tname, from the
-- object's Event XML: its sub event type, when it names one of these operations, else that of the type (QType).
CREATE PROCEDURE QJournal(IN tname VARCHAR(64), IN op INT, IN eid INT, IN x MEDIUMTEXT)
BEGIN
	DECLARE sub INT;
	DECLARE col VARCHAR(64);
	SET sub = (SELECT l.SubEventTypeId FROM Link_EventTypeAndSubEventType l
		WHERE l.Id = QEvent(x, 'EventTypeAndSubEventTypeLinkId') AND l.EventTypeId = op);
	SET col = (SELECT q.IdColumn FROM QType q WHERE q.SubEventType = sub LIMIT 1);
	IF col IS NULL THEN
		SET sub = (SELECT q.SubEventType FROM QType q WHERE q.Name = tname),
			col = (SELECT q.IdColumn FROM QType q WHERE q.Name = tname);
	END IF;
	IF col IS NOT NULL THEN
		INSERT INTO Event (`Time`, EventTypeAndSubEventTypeLinkId, EntityTypeID, ExtSystemTypeID, Description, String_01,
			OperatorId, BusinessLogicalServerId, DeviceServerId, DeviceId, ItemId, UserId, KeyId, CarId, SecurityPolicyId,
			OperatorEntId, DeviceManagerServerId, BadgeId, FirmId, AccessRightId, PostId, RoleId, BaseWorkScheduleId,
			CalendarId, DepartmentId, ScheduleId, WorkScheduleId, AbsenceTypeId, AbsenceId, EventReportTemplateId,
			WorkTimeReportTemplateId, WorkTimeDoorGroupId, AccessPointGroup_APBId, PassageWindowId)
		VALUES (IFNULL(STR_TO_DATE(QEvent(x, 'Time'), '%d.%m.%Y %H:%i:%s'), NOW()),
			(SELECT l.Id FROM Link_EventTypeAndSubEventType l WHERE l.EventTypeId = op AND l.SubEventTypeId = sub LIMIT 1),
			QEvent(x, 'EntityTypeID'), QEvent(x, 'ExtSystemTypeID'), IFNULL(QEvent(x, 'Description'), ''),
			IFNULL(QEvent(x, 'String_01'), ''), QEvent(x, 'OperatorId'), QEvent(x, 'BusinessLogicalServerId'),
			QEvent(x, 'DeviceServerId'), QEvent(x, 'DeviceId'), QEvent(x, 'ItemId'), QEvent(x, 'UserId'), QEvent(x, 'KeyId'),
			QEvent(x, 'CarId'), QEvent(x, 'SecurityPolicyId'), QEvent(x, 'OperatorEntId'), QEvent(x, 'DeviceManagerServerId'),
			QEvent(x, 'BadgeId'), QEvent(x, 'FirmId'), QEvent(x, 'AccessRightId'), QEvent(x, 'PostId'), QEvent(x, 'RoleId'),
			QEvent(x, 'BaseWorkScheduleId'), QEvent(x, 'CalendarId'), QEvent(x, 'DepartmentId'), QEvent(x, 'ScheduleId'),
			QEvent(x, 'WorkScheduleId'), QEvent(x, 'AbsenceTypeId'), QEvent(x, 'AbsenceId'), QEvent(x, 'EventReportTemplateId'),
			QEvent(x, 'WorkTimeReportTemplateId'), QEvent(x, 'WorkTimeDoorGroupId'), QEvent(x, 'AccessPointGroup_APBId'),
			QEvent(x, 'PassageWindowId'));
		SET @QJournalEvent = LAST_INSERT_ID(), @QJournalEntity = eid;
		EXECUTE IMMEDIATE CONCAT('UPDATE Event SET `', col, '` = @QJournalEntity WHERE Id = @QJournalEvent');
	END IF;
END;;

-- The links that an object's Links XML lists, put in place of the old ones.
CREATE PROCEDURE QLinks(IN tname VARCHAR(64), IN id INT, IN x MEDIUMTEXT)
BEGIN
	IF x IS NOT NULL THEN
		CASE tname
		WHEN 'AccessRight' THEN -- Link_ScheduleAndItemList
			CALL QRows(x, '/Root/*/*', 'ItemID', 'ScheduleID', NULL);
			DELETE FROM Link_ScheduleAndItem WHERE AccessRightID = id;
			INSERT INTO Link_ScheduleAndItem (ItemID, ScheduleID, AccessRightID) SELECT r.a, r.b, id FROM QRow r;
		WHEN 'AccessPointGroup_APB' THEN -- Link_AccessPointAndAccessPointGroup_APBList
			CALL QRows(x, '/Root/*/*', 'EntityId', NULL, NULL);
			DELETE FROM Link_AccessPointAndAccessPointGroup_APB WHERE GroupId = id;
			INSERT INTO Link_AccessPointAndAccessPointGroup_APB (GroupId, EntityId) SELECT id, r.a FROM QRow r;
		WHEN 'WorkTimeDoorGroup' THEN -- Link_WorkTimeDoorGroupAndItemList
			CALL QRows(x, '/Root/*/*', 'ItemId', 'EnterPassType', 'ExitPassType');
			DELETE FROM Link_WorkTimeDoorGroupAndItem WHERE WorkTimeDoorGroupId = id;
			INSERT INTO Link_WorkTimeDoorGroupAndItem (WorkTimeDoorGroupId, ItemId, EnterPassType, ExitPassType)
				SELECT id, r.a, r.b, r.c FROM QRow r;
		WHEN 'SecurityPolicy' THEN -- Roles
			CALL QRows(x, '/Root/Roles/Role', 'ID', NULL, NULL);
			DELETE FROM Link_SecurityPolicyAndRole WHERE SecurityPolicyID = id;
			INSERT INTO Link_SecurityPolicyAndRole (SecurityPolicyID, RoleID) SELECT id, r.a FROM QRow r;
		WHEN 'Role' THEN -- SecurityPolicies, Operators, Items
			CALL QRows(x, '/Root/SecurityPolicies/SecurityPolicy', 'ID', NULL, NULL);
			DELETE FROM Link_SecurityPolicyAndRole WHERE RoleID = id;
			INSERT INTO Link_SecurityPolicyAndRole (SecurityPolicyID, RoleID) SELECT r.a, id FROM QRow r;
			CALL QRows(x, '/Root/Operators/Operator', 'ID', NULL, NULL);
			UPDATE Operator o JOIN QRow r ON r.a = o.Id SET o.RoleID = id;
			CALL QRows(x, '/Root/Items/Item', 'ID', NULL, NULL);
			DELETE FROM Link_ItemAndRole WHERE RoleID = id;
			INSERT INTO Link_ItemAndRole (RoleID, ItemID) SELECT id, r.a FROM QRow r;
		END CASE;
	END IF;
END;;

-- User: the photo (kept when not sent, removed when empty, not touched by a group change) and the user's keys,
-- cars and access rights (Link_...AndUserList XML of its groups: EntityId).
CREATE PROCEDURE QUserLinks(IN id INT, IN photo LONGBLOB, IN groupUpdate INT, IN keyLinks MEDIUMTEXT, IN carLinks MEDIUMTEXT,
	IN accessRightLinks MEDIUMTEXT)
BEGIN
	IF photo IS NOT NULL AND IFNULL(groupUpdate, 0) = 0 THEN
		DELETE FROM UserPhoto WHERE UserPhoto.Id = id;
		IF LENGTH(photo) > 0 THEN
			INSERT INTO UserPhoto (Id, UserPhotoStream, PhotoTime) VALUES (id, photo, NOW());
		END IF;
	END IF;
	IF keyLinks IS NOT NULL THEN
		CALL QRows(keyLinks, '/Root/*/*', 'EntityId', NULL, NULL);
		UPDATE `Key` k SET k.UserID = -1 WHERE k.UserID = id AND k.Id NOT IN (SELECT r.a FROM QRow r);
		UPDATE `Key` k JOIN QRow r ON r.a = k.Id SET k.UserID = id;
	END IF;
	IF carLinks IS NOT NULL THEN
		CALL QRows(carLinks, '/Root/*/*', 'EntityId', NULL, NULL);
		UPDATE Car c SET c.UserID = -1 WHERE c.UserID = id AND c.Id NOT IN (SELECT r.a FROM QRow r);
		UPDATE Car c JOIN QRow r ON r.a = c.Id SET c.UserID = id;
	END IF;
	IF accessRightLinks IS NOT NULL THEN
		CALL QRows(accessRightLinks, '/Root/*/*', 'EntityId', NULL, NULL);
		DELETE FROM Link_AccessRightAndUser WHERE GroupId = id;
		INSERT INTO Link_AccessRightAndUser (GroupId, EntityId) SELECT id, r.a FROM QRow r;
	END IF;
END;;

-- What goes with a removed object of table tbl.
CREATE PROCEDURE QRemoved(IN tbl VARCHAR(64), IN id INT)
BEGIN
	CASE tbl
	WHEN 'User' THEN
		UPDATE `Key` k SET k.UserID = -1 WHERE k.UserID = id;
		UPDATE Car c SET c.UserID = -1 WHERE c.UserID = id;
		UPDATE Absence a SET a.Deleted = 1 WHERE a.UserId = id;
		UPDATE Operator o SET o.UserID = -1 WHERE o.UserID = id;
		DELETE FROM Link_AccessRightAndUser WHERE GroupId = id;
	WHEN 'AccessRight' THEN
		DELETE FROM Link_ScheduleAndItem WHERE AccessRightID = id;
		DELETE FROM Link_AccessRightAndUser WHERE EntityId = id;
	WHEN 'Schedule' THEN DELETE FROM Link_ScheduleAndItem WHERE ScheduleID = id;
	WHEN 'AccessPointGroup_APB' THEN DELETE FROM Link_AccessPointAndAccessPointGroup_APB WHERE GroupId = id;
	WHEN 'WorkTimeDoorGroup' THEN DELETE FROM Link_WorkTimeDoorGroupAndItem WHERE WorkTimeDoorGroupId = id;
	WHEN 'Role' THEN
		DELETE FROM Link_SecurityPolicyAndRole WHERE RoleID = id;
		DELETE FROM Link_ItemAndRole WHERE RoleID = id;
	WHEN 'SecurityPolicy' THEN DELETE FROM Link_SecurityPolicyAndRole WHERE SecurityPolicyID = id;
	WHEN 'Item' THEN -- and the access points of a controller, each with its journal event: the models drop them too
		SET @QDoor = (SELECT MIN(i.Id) FROM Item i WHERE i.ParentID = id AND i.TypeName <> 'Controller_Quest' AND i.Deleted = 0);
		WHILE @QDoor IS NOT NULL DO
			UPDATE Item i SET i.Deleted = 1 WHERE i.Id = @QDoor;
			CALL QJournal((SELECT i.TypeName FROM Item i WHERE i.Id = @QDoor), 3, @QDoor, NULL);
			SET @QDoor = (SELECT MIN(i.Id) FROM Item i WHERE i.ParentID = id AND i.TypeName <> 'Controller_Quest' AND i.Deleted = 0);
		END WHILE;
		DELETE FROM Link_AccessPointAndAccessPointGroup_APB WHERE EntityId = id OR EntityId IN (SELECT i.Id FROM Item i WHERE i.ParentID = id);
		DELETE FROM Link_ScheduleAndItem WHERE ItemID = id OR ItemID IN (SELECT i.Id FROM Item i WHERE i.ParentID = id);
		DELETE FROM Link_WorkTimeDoorGroupAndItem WHERE ItemId = id OR ItemId IN (SELECT i.Id FROM Item i WHERE i.ParentID = id);
	WHEN 'Device' THEN
		UPDATE Item i SET i.Deleted = 1 WHERE i.DeviceID = id;
	ELSE BEGIN END;
	END CASE;
END;;

CREATE PROCEDURE QCheckOperator(IN id INT, IN login VARCHAR(64))
	IF EXISTS (SELECT 1 FROM Operator o WHERE o.Login = login AND o.Deleted = 0 AND o.Id <> IFNULL(id, -1)) THEN
		SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'AddOperator_QuestError_LoginExist';
	END IF;;

CREATE PROCEDURE QCheckController(IN deviceId INT, IN numberInLine INT)
	IF EXISTS (SELECT 1 FROM Item i WHERE i.TypeName = 'Controller_Quest' AND i.Deleted = 0 AND i.DeviceID = deviceId
			AND i.Integer_05 = numberInLine) THEN
		SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'AddController_QuestError_ControllerExist';
	END IF;;

CREATE PROCEDURE QCheckPassageWindow(IN id INT, IN itemId INT)
	IF NOT EXISTS (SELECT 1 FROM Item i WHERE i.Id = itemId AND i.Deleted = 0) THEN
		SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'PassageWindowItemNotExistsError';
	END IF;;

CREATE PROCEDURE GetDBVersion()
	SELECT v.Major, v.Minor, v.Build, v.Revision FROM DBVersion v;;

-- OperatorID and RoleID -1 when login and password match no operator; MaxEventID: the last journal event.
CREATE PROCEDURE GetAuthorizationInfo(IN Login VARCHAR(64), IN `Password` VARCHAR(255), OUT OperatorID INT, OUT RoleID INT,
	OUT MaxEventID INT)
BEGIN
	SELECT IFNULL(MAX(o.Id), -1), IFNULL(MAX(o.RoleID), -1) INTO OperatorID, RoleID FROM Operator o
		WHERE o.Deleted = 0 AND o.Login = Login AND o.`Password` = `Password`;
	SET MaxEventID = IFNULL((SELECT MAX(e.Id) FROM Event e), 0);
END;;

CREATE PROCEDURE GetTaskConfig()
	SELECT t.TaskConfigXML FROM TaskConfig t WHERE t.Id = 1;;

CREATE PROCEDURE SetTaskConfig(IN TaskConfigXML MEDIUMTEXT)
	REPLACE INTO TaskConfig (Id, TaskConfigXML) VALUES (1, TaskConfigXML);;

CREATE PROCEDURE GetLastEventList(IN EventID INT)
	SELECT e.* FROM Event e WHERE e.Id > IFNULL(EventID, 0) AND e.Deleted = 0 ORDER BY e.Id;;

CREATE PROCEDURE GetUserPhotoList(IN id INT, IN GetDeletedRecordFlag INT)
	SELECT p.Id, p.UserPhotoStream FROM UserPhoto p WHERE id IS NULL OR p.Id = id;;

-- List: <Root><ExecList><Exec cmd = 'Remove{T}ById {id}, ' cmd_param='{Event XML}'/>...</ExecList></Root>
CREATE PROCEDURE RemoveEntityList(IN List MEDIUMTEXT)
BEGIN
	DECLARE i INT DEFAULT 1;
	DECLARE n INT DEFAULT ExtractValue(List, 'count(/Root/ExecList/Exec)');
	DECLARE cmd TEXT;
	WHILE i <= n DO
		SET cmd = TRIM(TRAILING ',' FROM TRIM(QXml(List, CONCAT('/Root/ExecList/Exec[', i, ']/@cmd'))));
		IF cmd NOT REGEXP '^Remove[A-Za-z0-9_]+ById -?[0-9]+$' THEN
			SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'RemoveError_NotExist';
		END IF;
		SET @QRemoveId = SUBSTRING_INDEX(cmd, ' ', -1), @QRemoveEvent = QXml(List, CONCAT('/Root/ExecList/Exec[', i, ']/@cmd_param'));
		EXECUTE IMMEDIATE CONCAT('CALL `', SUBSTRING_INDEX(cmd, ' ', 1), '`(@QRemoveId, @QRemoveEvent)');
		SET i = i + 1;
	END WHILE;
END;;

-- The journal events of a Filter_Event (its XmlData): <Root Begin="yyyy-MM-dd HH:mm:ss" End="..."><User><Id>1</Id>...
-- </User>...</Root>, each list (User, Operator, Link_EventTypeAndSubEventType, BusinessLogicalServer, DeviceServer, Device,
-- Item) limiting its column when it is there.
CREATE PROCEDURE GetFilteredEventListByFilter_Event(IN XmlData MEDIUMTEXT)
BEGIN
	DECLARE b DATETIME DEFAULT IFNULL(STR_TO_DATE(ExtractValue(XmlData, '/Root/@Begin'), '%Y-%m-%d %H:%i:%s'), '1000-01-01');
	DECLARE e DATETIME DEFAULT IFNULL(STR_TO_DATE(ExtractValue(XmlData, '/Root/@End'), '%Y-%m-%d %H:%i:%s'), '9999-12-31');
	DECLARE users TEXT DEFAULT REPLACE(ExtractValue(XmlData, '/Root/User/Id'), ' ', ',');
	DECLARE operators TEXT DEFAULT REPLACE(ExtractValue(XmlData, '/Root/Operator/Id'), ' ', ',');
	DECLARE links TEXT DEFAULT REPLACE(ExtractValue(XmlData, '/Root/Link_EventTypeAndSubEventType/Id'), ' ', ',');
	DECLARE servers TEXT DEFAULT REPLACE(ExtractValue(XmlData, '/Root/BusinessLogicalServer/Id'), ' ', ',');
	DECLARE deviceServers TEXT DEFAULT REPLACE(ExtractValue(XmlData, '/Root/DeviceServer/Id'), ' ', ',');
	DECLARE devices TEXT DEFAULT REPLACE(ExtractValue(XmlData, '/Root/Device/Id'), ' ', ',');
	DECLARE items TEXT DEFAULT REPLACE(ExtractValue(XmlData, '/Root/Item/Id'), ' ', ',');
	SELECT v.* FROM Event v WHERE v.Deleted = 0 AND v.`Time` BETWEEN b AND e
		AND (users = '' OR FIND_IN_SET(v.UserId, users)) AND (operators = '' OR FIND_IN_SET(v.OperatorId, operators))
		AND (links = '' OR FIND_IN_SET(v.EventTypeAndSubEventTypeLinkId, links))
		AND (servers = '' OR FIND_IN_SET(v.BusinessLogicalServerId, servers))
		AND (deviceServers = '' OR FIND_IN_SET(v.DeviceServerId, deviceServers))
		AND (devices = '' OR FIND_IN_SET(v.DeviceId, devices)) AND (items = '' OR FIND_IN_SET(v.ItemId, items))
		ORDER BY v.Id;
END;;

-- The access points of a new controller, one for each of its doors (Integer_01: door 1 or 2, as the device server
-- numbers them), each with its journal event if journal (AddController_Quest: QType.Links; AddQuestConfig journals the
-- whole configuration). The door times (Integer_02 open, Integer_03 close, Integer_04 control impulse) and the passage
-- kinds (Integer_05 reader 1 Entrance, Integer_06 reader 2 Exit: EventTypeEnum) are those that the access point's
-- editor (Editor_AccessPointQuest) offers.
CREATE PROCEDURE QControllerDoors(IN controller INT, IN name VARCHAR(255), IN device INT, IN doors INT, IN journal BOOL)
BEGIN
	DECLARE door INT DEFAULT 1;
	WHILE door <= IFNULL(doors, 1) DO
		INSERT INTO Item (TypeName, Name, Description, ItemTypeId, DeviceID, ParentID, Integer_01, Integer_02, Integer_03, Integer_04,
			Integer_05, Integer_06)
			VALUES ('AccessPointQuest', CONCAT(name, ' / ', door), '', 1, device, controller, door, 0, 0, 1, 6, 7);
		IF journal THEN
			CALL QJournal('AccessPointQuest', 2, LAST_INSERT_ID(), NULL);
		END IF;
		SET door = door + 1;
	END WHILE;
END;;

-- The configuration that the controller search of a device server found (QuestConfig, Id: the device server):
-- ports (Device_QuestList: Integer_01 port, Integer_02 baud rate, TempDeviceID its number in the list) are found or added,
-- controllers (Controller_QuestList: Integer_05 number in line, Integer_07 doors, DeviceID or TempDeviceID its port)
-- are added with an access point for each door, the lost ones (Root/Controllers/Controller/@ID, Root/Devices/Device/@ID)
-- removed.
CREATE PROCEDURE AddQuestConfig(INOUT Id INT, IN DeviceListXML MEDIUMTEXT, IN ControllerListXML MEDIUMTEXT,
	IN ControllerLostListXML MEDIUMTEXT, IN DeviceLostListXML MEDIUMTEXT, IN Event MEDIUMTEXT)
BEGIN
	DECLARE i INT DEFAULT 1;
	DECLARE n INT DEFAULT ExtractValue(DeviceListXML, 'count(/Root/*/*)');
	DECLARE p VARCHAR(64);
	DECLARE device INT;
	SET Id = IFNULL(Id, QEvent(Event, 'DeviceServerId'));
	CREATE TEMPORARY TABLE IF NOT EXISTS QPort (TempDeviceID INT, DeviceID INT);
	DELETE FROM QPort;
	WHILE i <= n DO
		SET p = CONCAT('/Root/*/*[', i, ']/@');
		SET device = (SELECT MIN(d.Id) FROM Device d WHERE d.Deleted = 0 AND d.DeviceServerID = Id
			AND d.Integer_01 = QXml(DeviceListXML, CONCAT(p, 'Integer_01')));
		IF device IS NULL THEN
			INSERT INTO Device (Name, Description, DeviceServerID, DeviceTypeID, Integer_01, Integer_02)
				VALUES (QXml(DeviceListXML, CONCAT(p, 'Name')), '', Id, QXml(DeviceListXML, CONCAT(p, 'DeviceTypeID')),
				QXml(DeviceListXML, CONCAT(p, 'Integer_01')), QXml(DeviceListXML, CONCAT(p, 'Integer_02')));
			SET device = LAST_INSERT_ID();
		END IF;
		INSERT INTO QPort VALUES (QXml(DeviceListXML, CONCAT(p, 'TempDeviceID')), device);
		SET i = i + 1;
	END WHILE;
	SET i = 1, n = ExtractValue(ControllerListXML, 'count(/Root/*/*)');
	WHILE i <= n DO
		SET p = CONCAT('/Root/*/*[', i, ']/@');
		SET device = IFNULL((SELECT MIN(q.DeviceID) FROM QPort q WHERE q.TempDeviceID = QXml(ControllerListXML, CONCAT(p, 'TempDeviceID'))),
			QXml(ControllerListXML, CONCAT(p, 'DeviceID')));
		IF NOT EXISTS (SELECT 1 FROM Item c WHERE c.TypeName = 'Controller_Quest' AND c.Deleted = 0 AND c.DeviceID = device
				AND c.Integer_05 = QXml(ControllerListXML, CONCAT(p, 'Integer_05'))) THEN
			INSERT INTO Item (TypeName, Name, Description, ItemTypeId, DeviceID, ParentID, Integer_01, Integer_02, Integer_03,
				Integer_05, Integer_07)
				VALUES ('Controller_Quest', QXml(ControllerListXML, CONCAT(p, 'Name')), '', 4, device, -1,
				QXml(ControllerListXML, CONCAT(p, 'Integer_01')), QXml(ControllerListXML, CONCAT(p, 'Integer_02')),
				QXml(ControllerListXML, CONCAT(p, 'Integer_03')), QXml(ControllerListXML, CONCAT(p, 'Integer_05')),
				QXml(ControllerListXML, CONCAT(p, 'Integer_07')));
			CALL QControllerDoors(LAST_INSERT_ID(), QXml(ControllerListXML, CONCAT(p, 'Name')), device,
				QXml(ControllerListXML, CONCAT(p, 'Integer_07')), 0);
		END IF;
		SET i = i + 1;
	END WHILE;
	CALL QRows(ControllerLostListXML, '/Root/Controllers/Controller', 'ID', NULL, NULL);
	UPDATE Item i JOIN QRow r ON r.a IN (i.Id, i.ParentID) SET i.Deleted = 1;
	CALL QRows(DeviceLostListXML, '/Root/Devices/Device', 'ID', NULL, NULL);
	UPDATE Device d JOIN QRow r ON r.a = d.Id SET d.Deleted = 1;
	CALL QJournal('QuestConfig', 2, Id, Event);
END;;

DELIMITER ;
