#!/bin/bash
# Stands in for SQL Server: starts MariaDB (the storage) and the TDS server TdsServer in front of it.
# Settings: GLX_RUN (run folder), GLX_SQL_USER / GLX_SQL_PASSWORD (the SQL login created here).
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=${GLX_RUN:-/tmp/garbelix}
user=${GLX_SQL_USER:-glxadmin}
pass=${GLX_SQL_PASSWORD:-GlxAdmin#1}
mkdir -p "$run"

# Packages: MariaDB, FreeTDS's ODBC driver and unixODBC, when missing.
missing=""
for p in mariadb-server tdsodbc unixodbc; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi

# The ODBC driver name the product's connection strings use.
arch=$(dpkg-architecture -qDEB_HOST_MULTIARCH 2>/dev/null || gcc -print-multiarch)
if ! grep -q '^\[ODBC Driver 13 for SQL Server\]' /etc/odbcinst.ini 2>/dev/null; then
  printf '\n[ODBC Driver 13 for SQL Server]\nDescription=FreeTDS standing in for the SQL Server driver\nDriver=/usr/lib/%s/odbc/libtdsodbc.so\nUsageCount=1\n' "$arch" >> /etc/odbcinst.ini
fi

# MariaDB with its data under the run folder.
db="$run/mariadb"
sock="$db/mariadb.sock"
cat > "$run/mariadb.cnf" <<CNF
[mariadbd]
datadir=$db/data
socket=$sock
pid-file=$db/mariadbd.pid
port=3307
bind-address=127.0.0.1
skip-name-resolve
sql_mode=MSSQL
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
log-error=$db/mariadbd.err
CNF
if [ ! -d "$db/data/mysql" ]; then
  mkdir -p "$db/data"
  mariadb-install-db --defaults-file="$run/mariadb.cnf" --user=root --auth-root-authentication-method=socket >"$db/install.log" 2>&1
fi
if ! { [ -f "$db/mariadbd.pid" ] && kill -0 "$(cat "$db/mariadbd.pid")" 2>/dev/null; }; then
  mariadbd --defaults-file="$run/mariadb.cnf" --user=root >/dev/null 2>&1 &
  for i in $(seq 60); do mariadb-admin -S "$sock" -u root ping >/dev/null 2>&1 && break; sleep 0.5; done
fi
mariadb -S "$sock" -u root <<SQL
CREATE USER IF NOT EXISTS '$user'@'%' IDENTIFIED BY '$pass';
ALTER USER '$user'@'%' IDENTIFIED BY '$pass';
GRANT ALL PRIVILEGES ON *.* TO '$user'@'%' WITH GRANT OPTION;
SQL

# The TDS server on 127.0.0.1:1433.
if ! { [ -f "$run/tdsserver.pid" ] && kill -0 "$(cat "$run/tdsserver.pid")" 2>/dev/null; }; then
  dotnet build "$here/TdsServer.csproj" -v q -nologo >"$run/tdsserver-build.log"
  dotnet "$here/bin/Debug/TdsServer.dll" >"$run/tdsserver.log" 2>&1 &
  echo $! > "$run/tdsserver.pid"
fi
for i in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && exit 0; sleep 0.5; done
echo "SQL Server stand-in did not answer on 127.0.0.1:1433; see $run/tdsserver.log" >&2
exit 1
