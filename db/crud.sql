-- Writes the standard procedures of every type in QType from its table (schema.sql); start-db.sh runs this query and
-- loads what it prints, after procedures.sql, so that a procedure written there by hand is kept (IF NOT EXISTS).
-- The parameters have the names of the columns, the [SetToDB] properties, as SQLDatabaseProvider sends them:
--   Get{Name}List(id, GetDeletedRecordFlag)  all rows, the row of id, or the deleted rows (of the view {Tbl}_List if any)
--   Get{Name}ListTop(Top)                    the Top last rows
--   Add{Name}(OUT Id, columns..., Event)     the new row; Id is SQL Server's RETURN value
--   Set{Tbl}ById(Id, columns..., Event)      SetError_NotExist
--   Remove{Tbl}ById(id, Event)               marks the row deleted; RemoveError_NotExist
--   Remove{Name}List()                       marks all rows deleted
-- Add/Set/Remove write their journal event (QJournal) from the Event XML of the object.
SET SESSION group_concat_max_len = 1000000;
-- Add and Set write all or nothing (rows, links, journal event).
SET @Atomic = 'DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; RESIGNAL; END; START TRANSACTION; ';
WITH c AS (
	SELECT c.TABLE_NAME Tbl,
		GROUP_CONCAT(CONCAT(', IN `', c.COLUMN_NAME, '` ', c.COLUMN_TYPE) ORDER BY c.ORDINAL_POSITION SEPARATOR '') Params,
		GROUP_CONCAT(CONCAT('`', c.COLUMN_NAME, '`') ORDER BY c.ORDINAL_POSITION) Cols,
		GROUP_CONCAT(CONCAT('t.`', c.COLUMN_NAME, '` = `', c.COLUMN_NAME, '`') ORDER BY c.ORDINAL_POSITION) Sets
	FROM information_schema.COLUMNS c
	WHERE c.TABLE_SCHEMA = DATABASE() AND c.COLUMN_NAME NOT IN ('Id', 'Deleted', 'TypeName') AND c.COLUMN_COMMENT <> 'get'
	GROUP BY c.TABLE_NAME),
q AS (
	SELECT q.*, c.Params, c.Cols, c.Sets,
		IF(q.Tbl = 'Item', CONCAT('t.TypeName = ''', q.Name, ''''), '1') Kind,
		IF(EXISTS (SELECT 1 FROM information_schema.VIEWS v WHERE v.TABLE_SCHEMA = DATABASE() AND v.TABLE_NAME = CONCAT(q.Tbl, '_List')),
			CONCAT(q.Tbl, '_List'), q.Tbl) Src,
		IF(q.Tbl = 'Item', '(SELECT i.TypeName FROM Item i WHERE i.Id = Id)', CONCAT('''', q.Name, '''')) Journal,
		IFNULL(CONCAT(', ', q.Extra), '') Extras, IFNULL(CONCAT(q.`Check`, '; '), '') Checks, IFNULL(CONCAT(q.Links, '; '), '') Linking,
		q.Name = (SELECT MIN(o.Name) FROM QType o WHERE o.Tbl = q.Tbl) First
	FROM QType q JOIN c ON c.Tbl = q.Tbl)
SELECT CONCAT('CREATE PROCEDURE IF NOT EXISTS `Get', Name, 'List`(IN id INT, IN GetDeletedRecordFlag INT) ',
	'SELECT t.* FROM `', Src, '` t WHERE ', Kind, ' AND t.Deleted = (IFNULL(GetDeletedRecordFlag, 0) <> 0) ',
	'AND (id IS NULL OR t.Id = id) ORDER BY t.Id;;') FROM q
UNION ALL SELECT CONCAT('CREATE PROCEDURE IF NOT EXISTS `Get', Name, 'ListTop`(IN Top INT) SELECT * FROM (SELECT t.* FROM `',
	Src, '` t WHERE ', Kind, ' AND t.Deleted = 0 ORDER BY t.Id DESC LIMIT Top) t ORDER BY t.Id;;') FROM q
UNION ALL SELECT CONCAT('CREATE PROCEDURE IF NOT EXISTS `Add', Name, '`(OUT Id INT', Params, Extras, ', IN Event MEDIUMTEXT) BEGIN ', @Atomic,
	Checks, 'INSERT INTO `', Tbl, '` (', Cols, IF(Tbl = 'Item', ', TypeName', ''), ') VALUES (', Cols,
	IF(Tbl = 'Item', CONCAT(', ''', Name, ''''), ''), '); SET Id = LAST_INSERT_ID(); ', Linking,
	'CALL QJournal(''', Name, ''', 2, Id, Event); COMMIT; END;;') FROM q
UNION ALL SELECT CONCAT('CREATE PROCEDURE IF NOT EXISTS `Set', Tbl, 'ById`(IN Id INT', Params, Extras, ', IN Event MEDIUMTEXT) BEGIN ', @Atomic,
	'IF NOT EXISTS (SELECT 1 FROM `', Tbl, '` t WHERE t.Id = Id AND t.Deleted = 0) THEN ',
	'SIGNAL SQLSTATE ''45000'' SET MESSAGE_TEXT = ''SetError_NotExist''; END IF; ', Checks,
	'UPDATE `', Tbl, '` t SET ', Sets, ' WHERE t.Id = Id; ', Linking, 'CALL QJournal(', Journal, ', 4, Id, Event); COMMIT; END;;') FROM q WHERE First
UNION ALL SELECT CONCAT('CREATE PROCEDURE IF NOT EXISTS `Remove', Tbl, 'ById`(IN id INT, IN Event MEDIUMTEXT) BEGIN ',
	'IF NOT EXISTS (SELECT 1 FROM `', Tbl, '` t WHERE t.Id = id AND t.Deleted = 0) THEN ',
	'SIGNAL SQLSTATE ''45000'' SET MESSAGE_TEXT = ''RemoveError_NotExist''; END IF; ',
	'UPDATE `', Tbl, '` t SET t.Deleted = 1 WHERE t.Id = id; CALL QRemoved(''', Tbl, ''', id); ',
	'CALL QJournal(', REPLACE(Journal, '= Id', '= id'), ', 3, id, Event); END;;') FROM q WHERE First
UNION ALL SELECT CONCAT('CREATE PROCEDURE IF NOT EXISTS `Remove', Name, 'List`() UPDATE `', Tbl, '` t SET t.Deleted = 1 WHERE ', Kind, ';;')
	FROM q;
