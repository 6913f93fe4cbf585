-- The rows of a fresh Quest 2 system.
-- The database version that the LogicService's versionComponentsConfiguration (VersionDB) must name.
INSERT INTO DBVersion VALUES (2, 0, 0, 0);

-- EventTypeEnum and SubEventTypeEnum: Id is the member's value. A member added there needs its row here.
INSERT INTO EventType (Id, Name) VALUES (1,'Тест'), (2,'Добавление объекта'), (3,'Удаление объекта'),
	(4,'Изменение объекта'), (5,'Вход оператора'), (6,'Вход'), (7,'Выход'), (8,'Связь восстановлена'), (9,'Нет связи'),
	(10,'Команда отправлена'), (11,'Команда выполнена'), (12,'Доступ разрешен'), (13,'Доступ запрещен'), (14,'Тревога'), (15,'Неизвестный ключ'),
	(16,'Дверь оставлена открытой'), (17,'Конфигурация'), (18,'Сброс'), (19,'Действие оператора'), (20,'Требуется загрузка'), (21,'Проход'), (22,'Состояние'),
	(23,'Ключ HASP'), (24,'Действие внешней системы'), (25,'Система');
INSERT INTO SubEventType (Id, Name) VALUES (1,'Проверка связи с сервером устройств'), (2,'Пользователь'), (3,'Должность'), (4,'Точка доступа Quest'),
	(5,'Точка доступа Quest 2'), (6,'Права доступа'), (7,'Календарный график'), (8,'Сервер бизнес-логики'), (9,'Календарь'),
	(10,'Подразделение'), (11,'Устройство'), (12,'Менеджер устройств'), (13,'Сервер устройств'), (14,'Ключ'), (15,'Оператор'),
	(16,'Роль'), (17,'Расписание'), (18,'Политика безопасности'), (19,'Временная зона Quest'), (20,'Рабочее расписание'), (21,'Группа точек доступа учета рабочего времени'),
	(22,'Тип отсутствия'), (23,'Отсутствие'), (24,'Шаблон отчета по событиям'), (25,'По ключу'), (27,'Шаблон отчета по учету рабочего времени'),
	(28,'Не определено'), (29,'Успешно'), (30,'Ошибка'), (31,'По кнопке'), (33,'Блокировка'), (34,'Взлом'), (35,'Вскрытие корпуса'), (36,'Время'),
	(37,'Точка доступа'), (38,'По команде'), (39,'Повторный проход'), (40,'Отправка команды'), (41,'Вход'), (42,'Выход'), (43,'Контроллер Quest'),
	(44,'Ветка контроллеров'), (45,'Сведения о COM-портах'), (46,'Сведения о контроллерах'), (47,'Конфигурация Quest'), (48,'Получено'), (49,'Требуется перезапуск сервера устройств'),
	(50,'Неверная версия компонента'), (51,'Окно прохода'), (52,'Инициализация завершена'), (53,'Зона запрета повторного прохода'), (54,'Шаблон пропуска'),
	(55,'Компания'), (56,'Автомобиль'), (57,'Остановка службы'), (58,'Снимок событий'), (59,'Ключ недействителен');
UPDATE EventType SET Description = Name;
UPDATE SubEventType SET Description = Name;
-- The kinds of event: those of the video integration (CommonConst.EventKindES) with the ids it names, as the device
-- manager writes them; the others with Id EventTypeId * 1000 + SubEventTypeId: an operator's Add/Remove/Change of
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
INSERT INTO BusinessLogicalServer (Id, Name, Description) VALUES (1, 'Сервер бизнес-логики', '');

-- The administrator: login admin, password admin, with a role holding every security policy.
INSERT INTO Role (Id, Name, Description, ReadOnly) VALUES (1, 'Администратор', 'Все экраны', 1);
INSERT INTO Operator (Id, RoleID, UserID, Login, `Password`) VALUES (1, 1, -1, 'admin', 'admin');

-- The screens of the WorkStation (TaskConfig: task groups of tasks, ExecutorName the screen's control) and a security
-- policy for each group and each task (Rights: RightForObject of the group, and of the task). Fixed ids that the code
-- names: task groups 6 (reports), 7 (time control), 31 (LanviTo), tasks 18 (work time reports), 22 (passages);
-- policies 16, 18, 20-25 (time control), 26 (photo verification), 40-46 (LanviTo).
CREATE TEMPORARY TABLE QTask (GroupId INT, GroupName VARCHAR(64), TaskId INT, TaskName VARCHAR(64), Executor VARCHAR(64), Policy INT);
INSERT INTO QTask VALUES
(1,'Персонал',1,'Пользователи','ViewControl_User',1), (1,'Персонал',2,'Подразделения','ViewControl_Department',2),
(1,'Персонал',3,'Должности','ViewControl_Post',3), (1,'Персонал',4,'Компании','ViewControl_Firm',4),
(1,'Персонал',5,'Автомобили','ViewControl_Car',5), (1,'Персонал',6,'Ключи','ViewControl_Key',6),
(1,'Персонал',7,'Шаблоны пропусков','ViewControl_Badge',7),
(2,'Доступ',8,'Права доступа','ViewControl_AccessRight',8), (2,'Доступ',9,'Расписания','ViewControl_Schedule',9),
(2,'Доступ',10,'Зоны запрета повторного прохода','ViewControl_AccessPointGroup_APB',10),
(3,'Администрирование',11,'Операторы','ViewControl_Operator',11), (3,'Администрирование',12,'Роли','ViewControl_Role',12),
(3,'Администрирование',13,'Политики безопасности','ViewControl_SecurityPolicy',13),
(4,'Оборудование',14,'Конфигурация','ViewControl_ConfigElement',14), (4,'Оборудование',15,'Команды устройствам','ViewControl_SendCommand',15),
(5,'Мониторинг',16,'События','ViewControl_Event',17), (5,'Мониторинг',22,'Окна прохода','ViewControl_Passage',26),
(6,'Отчеты',17,'Шаблоны отчетов по событиям','ViewControl_EventReportTemplate',19),
(6,'Отчеты',19,'Отчеты по событиям','ViewControl_EventReport',27),
(6,'Отчеты',18,'Шаблоны отчетов по учету рабочего времени','ViewControl_WorkTimeReportTemplate',18),
(7,'Учет рабочего времени',20,'Календари','ViewControl_Calendar',16), (7,'Учет рабочего времени',21,'Календарные графики','ViewControl_BaseWorkSchedule',20),
(7,'Учет рабочего времени',23,'Рабочие расписания','ViewControl_WorkSchedule',21),
(7,'Учет рабочего времени',24,'Группы точек доступа учета рабочего времени','ViewControl_WorkTimeDoorGroup',22),
(7,'Учет рабочего времени',25,'Типы отсутствий','ViewControl_AbsenceType',23), (7,'Учет рабочего времени',26,'Отсутствия','ViewControl_Absence',24),
(7,'Учет рабочего времени',27,'Отчеты по учету рабочего времени','ViewControl_ReportTemplateForTimeControl',25),
(31,'Отдел кадров (Lanvito)',28,'Приняты','ViewControl_User_Hired',40), (31,'Отдел кадров (Lanvito)',29,'Уволены','ViewControl_User_Fired',41),
(31,'Отдел кадров (Lanvito)',30,'Изменены личные данные','ViewControl_User_ChangePersonalInfo',42),
(31,'Отдел кадров (Lanvito)',31,'Изменена должность','ViewControl_User_ChangePost',43), (31,'Отдел кадров (Lanvito)',32,'Последний день','ViewControl_User_LastDay',44),
(31,'Отдел кадров (Lanvito)',33,'Прибыли переводом','ViewControl_User_TransferIn',45),
(31,'Отдел кадров (Lanvito)',34,'Выбыли переводом','ViewControl_User_TransferOut',46);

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
INSERT INTO DeviceServer (Id, Name, Description, BusinessLogicServerID, XmlParam, DeviceTypeID) VALUES (1, 'Сервер устройств', '', 1,
	CONCAT(@Soap, '<a1:DeviceServer_x002B_Details id="ref-1"><host id="ref-2">localhost</host><port>50116</port><protocol>tcp</protocol>',
		'<deviceTypeEnum>Quest</deviceTypeEnum><timePeriod_Normal>2000</timePeriod_Normal><timePeriod_Resend>1000</timePeriod_Resend>',
		'<timePeriod_Disconnect>5000</timePeriod_Disconnect><resendCount>2</resendCount></a1:DeviceServer_x002B_Details>', @End), 1);
