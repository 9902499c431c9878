#!/bin/bash
# Stands in for SQL Server: stops the TDS server and its MariaDB, each by the pid start.sh recorded.
run=${GLX_RUN:-/tmp/garbelix}
for f in "$run/tdsserver.pid" "$run/mariadb/mariadbd.pid"; do
  if [ -f "$f" ]; then
    pid=$(cat "$f")
    kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
    rm -f "$f"
  fi
done
exit 0
