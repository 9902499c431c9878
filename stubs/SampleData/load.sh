#!/bin/bash
# Stand-in for the quarantine server and the admin console: loads stubs/SampleData/sample.sql into
# a database made by sql2005_create.sql (default GarbeLixQuar) on the MariaDB of the SQL Server
# stand-in (127.0.0.1:3307). Re-runnable: sample.sql empties the tables first.
# Usage: bash stubs/SampleData/load.sh [database]
set -e
DB=${1:-GarbeLixQuar}
mariadb -h 127.0.0.1 -P "${GLX_MARIADB_PORT:-3307}" -u "${GLX_SQL_USER:-glxadmin}" "-p${GLX_SQL_PASSWORD:-GlxAdmin#1}" \
        "$DB" < "$(dirname "$0")/sample.sql"
echo "Sample data loaded into $DB."
