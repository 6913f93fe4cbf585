#!/bin/sh
# Starts Quest 2's database: MariaDB (Debian's mariadb-server), standing in for SQL Server, on 127.0.0.1,
# its data in <repo>/.db/, and loads db/ into the database quest2:
#   schema.sql and seed.sql  when quest2 is new (or with --reset, which drops it first);
#   procedures.sql and the procedures that crud.sql writes from the tables  every time.
#   the host of the seeded device server (this machine's name)  every time.
# Running already: only the loading is done. Port QUEST2_DB_PORT (3307); the programs connect as quest2/quest2:
#   Server=127.0.0.1;Port=3307;Database=quest2;User ID=quest2;Password=quest2
# db/start-db.sh --stop stops it.
set -e
db=$(cd "$(dirname "$0")" && pwd)
data=$(dirname "$db")/.db
port=${QUEST2_DB_PORT:-3307}
sock=$data/mariadb.sock
sql() { mariadb --protocol=socket --socket="$sock" -uroot --default-character-set=utf8mb4 "$@"; }

if [ "$1" = --stop ]; then
	[ -f "$data/mariadb.pid" ] && kill "$(cat "$data/mariadb.pid")" 2>/dev/null || true
	exit 0
fi
command -v mariadbd >/dev/null || { echo "mariadb-server is not installed (apt-get install mariadb-server)" >&2; exit 1; }

if ! sql -e 'SELECT 1' >/dev/null 2>&1; then
	if [ ! -d "$data/files/mysql" ]; then
		mkdir -p "$data/files"
		mariadb-install-db --user=root --datadir="$data/files" --auth-root-authentication-method=socket \
			--skip-test-db >"$data/install.log" 2>&1 || { cat "$data/install.log" >&2; exit 1; }
	fi
	setsid mariadbd --no-defaults --user=root --datadir="$data/files" --socket="$sock" --pid-file="$data/mariadb.pid" \
		--bind-address=127.0.0.1 --port="$port" --skip-name-resolve --log-error="$data/mariadb.err" \
		--character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --sql-mode=STRICT_TRANS_TABLES \
		</dev/null >/dev/null 2>&1 &
	i=0
	until sql -e 'SELECT 1' >/dev/null 2>&1; do
		i=$((i + 1))
		[ $i -gt 60 ] && { echo "MariaDB did not start, see $data/mariadb.err" >&2; tail -20 "$data/mariadb.err" >&2; exit 1; }
		sleep 0.5
	done
fi

[ "$1" = --reset ] && sql -e 'DROP DATABASE IF EXISTS quest2'
if [ -z "$(sql -N -e "SHOW DATABASES LIKE 'quest2'")" ]; then
	sql -e "CREATE DATABASE quest2 CHARACTER SET utf8mb4;
		CREATE USER IF NOT EXISTS quest2@'127.0.0.1' IDENTIFIED BY 'quest2';
		CREATE USER IF NOT EXISTS quest2@localhost IDENTIFIED BY 'quest2';
		GRANT ALL ON quest2.* TO quest2@'127.0.0.1'; GRANT ALL ON quest2.* TO quest2@localhost;"
	sql quest2 <"$db/schema.sql"
	new=1
fi
sql -N quest2 -e "SELECT CONCAT('DROP ', ROUTINE_TYPE, ' \`', ROUTINE_NAME, '\`;') FROM information_schema.ROUTINES
	WHERE ROUTINE_SCHEMA = 'quest2'" | sql quest2
sql quest2 <"$db/procedures.sql"
{ echo 'DELIMITER ;;'; sql -N -r quest2 <"$db/crud.sql"; } | sql quest2
[ -n "$new" ] && sql quest2 <"$db/seed.sql"
# the seeded device server (Id 1) runs on this machine: its host is this machine's name
sql quest2 -e "UPDATE DeviceServer SET XmlParam = REGEXP_REPLACE(XmlParam, '<host id=\"ref-2\">[^<]*</host>',
	'<host id=\"ref-2\">$(hostname)</host>') WHERE Id = 1"
echo "MariaDB on 127.0.0.1:$port, database quest2 loaded"
