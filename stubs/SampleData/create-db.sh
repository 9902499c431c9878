#!/bin/bash
# Stand-in for "QDBSetup /InstNew" before QDBSetup is built: (re)creates the database (default
# GarbeLixQuar) on the MariaDB of the SQL Server stand-in (stubs/SqlServer, 127.0.0.1:3307) and
# applies ZaldeRia/src/QDBSetup/sql2005_create.sql batch by batch, split on GO lines as
# QDBSetup does. Usage: bash stubs/SampleData/create-db.sh [database]
set -e
cd "$(dirname "$0")/../.."
DB=${1:-GarbeLixQuar}
SQL=(mariadb -h 127.0.0.1 -P "${GLX_MARIADB_PORT:-3307}" -u "${GLX_SQL_USER:-glxadmin}" "-p${GLX_SQL_PASSWORD:-GlxAdmin#1}"
     --init-command="SET sql_mode='MSSQL'")
"${SQL[@]}" -e "DROP DATABASE IF EXISTS \`$DB\`; CREATE DATABASE \`$DB\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci"
awk 'BEGIN { print "DELIMITER $$" } { sub(/\r$/, "") } toupper($0) == "GO" { print "$$"; next } { print }' \
    ZaldeRia/src/QDBSetup/sql2005_create.sql | "${SQL[@]}" "$DB"
echo "Database $DB created."
