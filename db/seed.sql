-- The rows of a fresh Quest 2 system.
-- The database version that the LogicService's versionComponentsConfiguration (VersionDB) must name.
INSERT INTO DBVersion VALUES (2, 0, 0, 0);

-- EventTypeEnum and SubEventTypeEnum (001): Id is the member's value. A member added there needs its row here.
INSERT INTO EventType (Id, Name) VALUES (1,'Test'), (2,'OperatorActionAdd'), (3,'OperatorActionRemove'),
	(4,'OperatorActionChange'), (5,'OperatorActionLogin'), (6,'Entrance'), (7,'Exit'), (8,'Connect'), (9,'Disconnect'),
	(10,'CommandStart'), (11,'CommandDone'), (12,'AccessGranted'), (13,'AccessDenied'), (14,'Alarm'), (15,'UnknownKey'),
	(16,'LeaveOpen'), (17,'Config'), (18,'Reset'), (19,'OperatorAction'), (20,'NeedLoad'), (21,'Pass'), (22,'State'),
	(23,'Hasp'), (24,'ExtSystemAction'), (25,'System');
INSERT INTO SubEventType (Id, Name) VALUES (1,'PingDS_LS'), (2,'User'), (3,'Post'), (4,'AccessPointQuest'),
	(5,'AccessPointQuest2'), (6,'AccessRight'), (7,'BaseWorkSchedule'), (8,'BusinessLogicalServer'), (9,'Calendar'),
	(10,'Department'), (11,'Device'), (12,'DeviceManagerServer'), (13,'DeviceServer'), (14,'Key'), (15,'Operator'),
	(16,'Role'), (17,'Schedule'), (18,'SecurityPolicy'), (19,'TimeZoneQuest'), (20,'WorkSchedule'), (21,'WorkTimeDoorGroup'),
	(22,'AbsenceType'), (23,'Absence'), (24,'EventReportTemplate'), (25,'ByKey'), (27,'WorkTimeReportTemplate'),
	(28,'NotDefined'), (29,'Ok'), (30,'Error'), (31,'ByButton'), (33,'Blocked'), (34,'Broken'), (35,'ByTamper'), (36,'Time'),
	(37,'AccessPoint'), (38,'ByCommand'), (39,'APB'), (40,'SendOrder'), (41,'Login'), (42,'Logoff'), (43,'Controller_Quest'),
	(44,'Device_Quest'), (45,'PortsInfo'), (46,'ItemsInfo'), (47,'QuestConfig'), (48,'Taken'), (49,'NeedRestartDS'),
	(50,'IncorrectComponentVersion'), (51,'PassageWindow'), (52,'InitFinished'), (53,'AccessPointGroup_APB'), (54,'Badge'),
	(55,'Firm'), (56,'Car'), (57,'ServiceStop'), (58,'EventsSnapshot'), (59,'Disallowed_ByValidity_Key');
UPDATE EventType SET Description = Name;
UPDATE SubEventType SET Description = Name;
-- The kinds of event: those of the video integration (CommonConst.EventKindES, 001) with the ids it names, as the device
-- manager (005) writes them; the others with Id EventTypeId * 1000 + SubEventTypeId: an operator's Add/Remove/Change of
-- an object of each type, every other event type with every sub type that is no type of object.
INSERT INTO Link_EventTypeAndSubEventType (Id, EventTypeId, SubEventTypeId) VALUES (75, 6, 25), (76, 7, 25), (80, 8, 28),
	(81, 9, 28), (86, 12, 31), (87, 12, 25), (88, 13, 33), (89, 14, 34), (90, 14, 35), (91, 13, 36), (92, 13, 37),
	(93, 15, 25), (94, 12, 38), (95, 13, 39), (96, 6, 31), (97, 7, 31), (98, 6, 38), (99, 7, 38), (100, 16, 28),
	(114, 21, 28), (117, 21, 38);
INSERT INTO Link_EventTypeAndSubEventType (Id, EventTypeId, SubEventTypeId)
	SELECT e.Id * 1000 + s.Id, e.Id, s.Id FROM EventType e, SubEventType s
	WHERE (e.Id IN (2, 3, 4)) = (s.Id BETWEEN 2 AND 24 OR s.Id IN (SELECT q.SubEventType FROM QType q WHERE q.SubEventType IS NOT NULL))
		AND NOT EXISTS (SELECT 1 FROM Link_EventTypeAndSubEventType l WHERE l.EventTypeId = e.Id AND l.SubEventTypeId = s.Id);

INSERT INTO DeviceType (Id, Name, Description) VALUES (1, 'Quest', 'Quest controllers');
INSERT INTO KeyType (Id, Name, Description) VALUES (1, 'Touch Memory', ''), (2, 'Wiegand 26', ''), (3, 'Magnetic', '');
INSERT INTO ScheduleType (Id, Name, Description) VALUES (1, 'Quest schedule', 'Quest schedule');
INSERT INTO BusinessLogicalServer (Id, Name, Description) VALUES (1, 'Logic server', '');

-- The administrator: login admin, password admin, with a role holding every security policy.
INSERT INTO Role (Id, Name, Description, ReadOnly) VALUES (1, 'Administrator', 'All screens', 1);
INSERT INTO Operator (Id, RoleID, UserID, Login, `Password`) VALUES (1, 1, -1, 'admin', 'admin');

-- The screens of the WorkStation (TaskConfig: task groups of tasks, ExecutorName the screen's control) and a security
-- policy for each group and each task (Rights: RightForObject of the group, and of the task). Fixed ids that the code
-- names: task groups 6 (reports), 7 (time control), 31 (LanviTo), tasks 18 (work time reports), 22 (passages);
-- policies 16, 18, 20-25 (time control), 26 (photo verification), 40-46 (LanviTo).
CREATE TEMPORARY TABLE QTask (GroupId INT, GroupName VARCHAR(64), TaskId INT, TaskName VARCHAR(64), Executor VARCHAR(64), Policy INT);
INSERT INTO QTask VALUES
(1,'Personnel',1,'Employees','ViewControl_User',1), (1,'Personnel',2,'Departments','ViewControl_Department',2),
(1,'Personnel',3,'Posts','ViewControl_Post',3), (1,'Personnel',4,'Firms','ViewControl_Firm',4),
(1,'Personnel',5,'Cars','ViewControl_Car',5), (1,'Personnel',6,'Keys','ViewControl_Key',6),
(1,'Personnel',7,'Badges','ViewControl_Badge',7),
(2,'Access',8,'Access rights','ViewControl_AccessRight',8), (2,'Access',9,'Access schedules','ViewControl_Schedule',9),
(2,'Access',10,'Anti-passback groups','ViewControl_AccessPointGroup_APB',10),
(3,'Administration',11,'Operators','ViewControl_Operator',11), (3,'Administration',12,'Roles','ViewControl_Role',12),
(3,'Administration',13,'Security policies','ViewControl_SecurityPolicy',13),
(4,'Hardware',14,'Configuration','ViewControl_ConfigElement',14), (4,'Hardware',15,'Device commands','ViewControl_SendCommand',15),
(5,'Monitoring',16,'Events','ViewControl_Event',17), (5,'Monitoring',22,'Passages','ViewControl_Passage',26),
(6,'Reports',17,'Event report templates','ViewControl_EventReportTemplate',19),
(6,'Reports',19,'Event reports','ViewControl_EventReport',27),
(6,'Reports',18,'Work time report templates','ViewControl_WorkTimeReportTemplate',18),
(7,'Time control',20,'Calendars','ViewControl_Calendar',16), (7,'Time control',21,'Base work schedules','ViewControl_BaseWorkSchedule',20),
(7,'Time control',23,'Work schedules','ViewControl_WorkSchedule',21),
(7,'Time control',24,'Work time door groups','ViewControl_WorkTimeDoorGroup',22),
(7,'Time control',25,'Absence types','ViewControl_AbsenceType',23), (7,'Time control',26,'Absences','ViewControl_Absence',24),
(7,'Time control',27,'Time control reports','ViewControl_ReportTemplateForTimeControl',25),
(31,'HR (LanviTo)',28,'Hired','ViewControl_User_Hired',40), (31,'HR (LanviTo)',29,'Fired','ViewControl_User_Fired',41),
(31,'HR (LanviTo)',30,'Personal data changed','ViewControl_User_ChangePersonalInfo',42),
(31,'HR (LanviTo)',31,'Post changed','ViewControl_User_ChangePost',43), (31,'HR (LanviTo)',32,'Last day','ViewControl_User_LastDay',44),
(31,'HR (LanviTo)',33,'Transferred in','ViewControl_User_TransferIn',45),
(31,'HR (LanviTo)',34,'Transferred out','ViewControl_User_TransferOut',46);

-- SerializedObject's form (SoapFormatter): the envelope; an ArrayList (id ~) with its array (id ^) of @ items;
-- a RightForObject (id ~) of type @ and object ^.
SET @Soap = '<SOAP-ENV:Envelope xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:SOAP-ENC="http://schemas.xmlsoap.org/soap/encoding/" xmlns:SOAP-ENV="http://schemas.xmlsoap.org/soap/envelope/" xmlns:clr="http://schemas.microsoft.com/clr/" xmlns:a1="http://schemas.microsoft.com/clr/nsassem/Pribeza.Quest2.CommonLibrary.Classes/Pribeza.Quest2.CommonLibrary" xmlns:a2="http://schemas.microsoft.com/clr/ns/System.Collections" xmlns:a3="http://schemas.microsoft.com/clr/nsassem/System.Drawing/System.Drawing%2C%20Version%3D4.0.0.0%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Db03f5f7f11d50a3a" SOAP-ENV:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/"><SOAP-ENV:Body>';
SET @List = '<a2:ArrayList id="ref-~"><_items href="#ref-^"/><_size>@</_size><_version>@</_version></a2:ArrayList><SOAP-ENC:Array id="ref-^" SOAP-ENC:arrayType="xsd:anyType[@]">';
SET @Right = '<a1:RightForObject id="ref-~"><objectType>@</objectType><righjtType>Full</righjtType><objectID>^</objectID></a1:RightForObject>';
SET @End = '</SOAP-ENV:Body></SOAP-ENV:Envelope>';
CREATE FUNCTION QSoap(template TEXT, id INT, object INT, n VARCHAR(64)) RETURNS TEXT DETERMINISTIC
	RETURN REPLACE(REPLACE(REPLACE(template, '~', id), '^', object), '@', n);

INSERT INTO SecurityPolicy (Id, Name, Description, ParentID, Rights)
	SELECT DISTINCT 100 + t.GroupId, t.GroupName, '', -1, CONCAT(@Soap, QSoap(@List, 1, 2, 1), '<item href="#ref-3"/></SOAP-ENC:Array>',
		QSoap(@Right, 3, t.GroupId, 'TaskGroup'), @End) FROM QTask t
	UNION ALL SELECT t.Policy, t.TaskName, '', 100 + t.GroupId, CONCAT(@Soap, QSoap(@List, 1, 2, 2),
		'<item href="#ref-3"/><item href="#ref-4"/></SOAP-ENC:Array>', QSoap(@Right, 3, t.GroupId, 'TaskGroup'),
		QSoap(@Right, 4, t.TaskId, 'Task'), @End) FROM QTask t;
INSERT INTO Link_SecurityPolicyAndRole (SecurityPolicyID, RoleID) SELECT p.Id, 1 FROM SecurityPolicy p;

-- The task config: TaskConfig ref-1, its list ref-2; group g: ref-1000+g, its task list ref-2000+g (array 3000+g);
-- task t: ref-4000+t; one 16x16 and one 32x32 image (ref-10, ref-11) for all.
SET SESSION group_concat_max_len = 1000000;
INSERT INTO TaskConfig (Id, TaskConfigXML) SELECT 1, CONCAT(@Soap,
	'<a1:TaskConfig id="ref-1"><TaskGroupList href="#ref-2"/></a1:TaskConfig>',
	QSoap(@List, 2, 3, COUNT(DISTINCT t.GroupId)),
	GROUP_CONCAT(DISTINCT '<item href="#ref-', 1000 + t.GroupId, '"/>' ORDER BY t.GroupId SEPARATOR ''), '</SOAP-ENC:Array>',
	(SELECT GROUP_CONCAT('<a1:TaskGroup id="ref-', 1000 + g.GroupId, '"><name>', g.GroupName,
		'</name><smallImage href="#ref-10"/><largeImage href="#ref-11"/><id>', g.GroupId, '</id><TaskList href="#ref-',
		2000 + g.GroupId, '"/></a1:TaskGroup>', QSoap(@List, 2000 + g.GroupId, 3000 + g.GroupId, g.n), g.items,
		'</SOAP-ENC:Array>' ORDER BY g.GroupId SEPARATOR '')
		FROM (SELECT i.GroupId, i.GroupName, COUNT(*) n, GROUP_CONCAT('<item href="#ref-', 4000 + i.TaskId, '"/>' ORDER BY i.TaskId SEPARATOR '') items
			FROM QTask i GROUP BY i.GroupId, i.GroupName) g),
	GROUP_CONCAT('<a1:Task id="ref-', 4000 + t.TaskId, '"><name>', t.TaskName, '</name><executorName>', t.Executor,
		'</executorName><id>', t.TaskId, '</id><smallImage href="#ref-10"/><largeImage href="#ref-11"/></a1:Task>' SEPARATOR ''),
	'<a3:Bitmap id="ref-10"><Data href="#ref-12"/></a3:Bitmap><a3:Bitmap id="ref-11"><Data href="#ref-13"/></a3:Bitmap>',
	'<SOAP-ENC:Array id="ref-12" xsi:type="SOAP-ENC:base64">iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAAHUlEQVR42mNgYGggETE0uDVtIRKNahjVMNAaSEIAHR1BAGEmbDIAAAAASUVORK5CYII=</SOAP-ENC:Array>',
	'<SOAP-ENC:Array id="ref-13" xsi:type="SOAP-ENC:base64">iVBORw0KGgoAAAANSUhEUgAAACAAAAAgCAIAAAD8GO2jAAAALklEQVR42u3NMQ0AMAwDsKAbrmqYBnAoctWSfyeZssy5r0QgEAgEAoFAINgWVH06/XY8MiYWZAAAAABJRU5ErkJggg==</SOAP-ENC:Array>',
	@End) FROM QTask t;
DROP TEMPORARY TABLE QTask;
DROP FUNCTION QSoap;

-- The device server of this machine (Quest controllers): its Details (host, port 50116, tcp, Quest) in SerializedObject's
-- form. The logic server knows a device server's events by its host name: db/start-db.sh sets the host on every load.
INSERT INTO DeviceServer (Id, Name, Description, BusinessLogicServerID, XmlParam, DeviceTypeID) VALUES (1, 'Device server', '', 1,
	CONCAT(@Soap, '<a1:DeviceServer_x002B_Details id="ref-1"><host id="ref-2">localhost</host><port>50116</port><protocol>tcp</protocol>',
		'<deviceTypeEnum>Quest</deviceTypeEnum><timePeriod_Normal>2000</timePeriod_Normal><timePeriod_Resend>1000</timePeriod_Resend>',
		'<timePeriod_Disconnect>5000</timePeriod_Disconnect><resendCount>2</resendCount></a1:DeviceServer_x002B_Details>', @End), 1);
