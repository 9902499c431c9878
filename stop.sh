#!/bin/bash
# Stops what start.sh started, each by the pid it recorded: nginx, fastcgi-mono-server4 and the
# SQL Server stand-in.
root=$(cd "$(dirname "$0")" && pwd)
run=${GLX_RUN:-/tmp/garbelix}
for f in "$run/nginx/nginx.pid" "$run/fastcgi.pid"; do
  if [ -f "$f" ]; then
    pid=$(cat "$f")
    kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
    rm -f "$f"
  fi
done
bash "$root/stubs/SqlServer/stop.sh"
