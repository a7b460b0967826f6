#!/usr/bin/env bash
# Stands for the Oracle Micros 3700 database server (SQL Anywhere, database "micros", schema "micros")
# that the Micros 3700 connector (Micross3700ConnectedService, MicrosPosClient) reads over ODBC. The SQL
# Anywhere ODBC driver is proprietary, so this sets up PostgreSQL behind psqlODBC instead (run as root):
#   - installs postgresql, odbc-postgresql and unixodbc from Debian if missing;
#   - creates (once) and starts its own PostgreSQL cluster "micros3700", listening on 127.0.0.1:$PORT
#     only (other clusters are left alone), with a login role $DB_USER/$DB_PASSWORD;
#   - recreates the database "micros" from schema.sql and seed.sql beside this script;
#   - registers psqlODBC in /etc/odbcinst.ini under the connector's driver name ($DRIVER, the posConfig
#     key SqlAnywhereVersion, default "SQL Anywhere 16").
# psqlODBC ignores the SQL Anywhere keys host= and databasename= in the connector's connection string,
# so the driver entry names a libpq service instead (unixODBC DMEnvAttr sets PGSERVICE=micros3700, and
# /etc/postgresql-common/pg_service.conf holds host 127.0.0.1, port $PORT, dbname micros). uid/pwd come
# from the connection string (posConfig Micros3700Username/Micros3700Password).
# Usage: sudo bash stubs/Micros3700/setup-db.sh [stop]
set -euo pipefail
PORT=${PORT:-2638}
DRIVER=${DRIVER:-SQL Anywhere 16}
DB_USER=${DB_USER:-micros}
DB_PASSWORD=${DB_PASSWORD:-micros}
HERE=$(cd "$(dirname "$0")" && pwd)

missing=()
for p in postgresql odbc-postgresql unixodbc; do dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p"); done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

V=$(ls /usr/lib/postgresql | sort -V | tail -1)
if [ "${1:-}" = stop ]; then pg_ctlcluster "$V" micros3700 stop; exit 0; fi

if [ ! -f "/etc/postgresql/$V/micros3700/postgresql.conf" ]; then
  pg_createcluster "$V" micros3700 --port "$PORT" --start-conf manual >/dev/null
  echo "listen_addresses = '127.0.0.1'" > "/etc/postgresql/$V/micros3700/conf.d/listen.conf"
fi
pg_ctlcluster "$V" micros3700 status >/dev/null 2>&1 || pg_ctlcluster "$V" micros3700 start

su postgres -c "PGOPTIONS=--client-min-messages=warning psql -q -v ON_ERROR_STOP=1 -p $PORT -d postgres" <<EOF
drop database if exists micros;
select 'create role $DB_USER login' where not exists (select from pg_roles where rolname = '$DB_USER') \\gexec
alter role $DB_USER password '$DB_PASSWORD';
create database micros owner $DB_USER;
EOF
PGPASSWORD=$DB_PASSWORD psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PORT" -U "$DB_USER" -d micros \
  -f "$HERE/schema.sql" -f "$HERE/seed.sql"

# Adds (or replaces) one section in an ini file: FILE SECTION key=value...
set_ini() {
  python3 - "$@" <<'EOF'
import configparser, sys
c = configparser.ConfigParser(interpolation=None); c.optionxform = str; c.read(sys.argv[1])
c[sys.argv[2]] = dict(a.split('=', 1) for a in sys.argv[3:])
with open(sys.argv[1], 'w') as f: c.write(f, space_around_delimiters=False)
EOF
}
set_ini /etc/postgresql-common/pg_service.conf micros3700 host=127.0.0.1 "port=$PORT" dbname=micros
set_ini "$(odbcinst -j | sed -n 's/^DRIVERS\.*: //p')" "$DRIVER" \
  "Description=Micros 3700 stand-in: PostgreSQL through psqlODBC (stubs/Micros3700)" \
  "Driver=$(find /usr/lib -name psqlodbcw.so | head -1)" "DMEnvAttr=SQL_ATTR_UNIXODBC_ENVATTR={PGSERVICE=micros3700}"
echo "Micros 3700 stand-in: PostgreSQL $V cluster micros3700 on 127.0.0.1:$PORT, ODBC driver \"$DRIVER\", user $DB_USER"
