-- A Quest controller with two doors on port 1 of the seeded device server, and a user whose key 12/3456 opens door 1.1
INSERT IGNORE INTO Device (Id, Name, Description, DeviceServerID, DeviceTypeID, Integer_01, Integer_02) VALUES (1, 'COM1', '', 1, 1, 1, 19200);
INSERT IGNORE INTO Item (Id, TypeName, Name, Description, ItemTypeId, DeviceID, ParentID, Integer_01, Integer_02, Integer_03, Integer_04, Integer_05, Integer_06, Integer_07, Integer_08, Integer_09, Word_01, Word_02, Word_03)
 VALUES (1, 'Controller_Quest', 'Controller 1', '', 4, 1, -1, 1, 1, 2, 0, 1, 0, 2, 0, 0, 0, 0, 0),
        (2, 'AccessPointQuest', 'Door 1.1', '', 1, 1, 1, 1, 50, 100, 30, 6, 7, 0, 0, 0, 1, 0, 0),
        (3, 'AccessPointQuest', 'Door 1.2', '', 1, 1, 1, 2, 50, 100, 30, 6, 7, 0, 0, 0, 1, 0, 0);
INSERT IGNORE INTO `User` (Id, LastName, FirstName, MiddleName, DepartmentId, PostId, AccessTimeLimited_On) VALUES (1, 'Ivanov', 'Ivan', '', -1, -1, 0);
INSERT IGNORE INTO `Key` (Id, KeyCode, Description, KeyTypeID, UserID) VALUES (1, '12/3456', '', 2, 1);
-- the rights below are "Always"; "Nights" is the second schedule that the access right test picks for a door
INSERT IGNORE INTO Schedule (Id, Name, Description, ScheduleTypeId, ScheduleParameters) VALUES (1, 'Always', '', 1, ''), (2, 'Nights', '', 1, '');
INSERT IGNORE INTO AccessRight (Id, Name, Description) VALUES (1, 'Door 1.1 always', '');
INSERT IGNORE INTO Link_ScheduleAndItem (ItemID, ScheduleID, AccessRightID) VALUES (2, 1, 1);
INSERT IGNORE INTO Link_AccessRightAndUser (GroupId, EntityId) VALUES (1, 1);
-- and a worker whose key 12/3457 opens doors 1.1 (in) and 1.2 (out): the time-control tests give him a work schedule and a door group
INSERT IGNORE INTO `User` (Id, LastName, FirstName, MiddleName, DepartmentId, PostId, AccessTimeLimited_On) VALUES (2, 'Petrov', 'Petr', '', -1, -1, 0);
INSERT IGNORE INTO `Key` (Id, KeyCode, Description, KeyTypeID, UserID) VALUES (2, '12/3457', '', 2, 2);
INSERT IGNORE INTO AccessRight (Id, Name, Description) VALUES (2, 'Doors 1.1 and 1.2 always', '');
INSERT IGNORE INTO Link_ScheduleAndItem (ItemID, ScheduleID, AccessRightID) VALUES (2, 1, 2), (3, 1, 2);
INSERT IGNORE INTO Link_AccessRightAndUser (GroupId, EntityId) VALUES (2, 2);
