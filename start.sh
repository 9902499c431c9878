#!/bin/bash
# Starts the moderator web site on http://127.0.0.1:8080/ : the SQL Server stand-in, the database
# with the sample data, the build and deployment of the site, fastcgi-mono-server4 and nginx.
# Settings: GLX_RUN (run folder, default /tmp/garbelix), GLX_SQL_USER / GLX_SQL_PASSWORD.
# Stop with: bash stop.sh
set -e
root=$(cd "$(dirname "$0")" && pwd)
run=${GLX_RUN:-/tmp/garbelix}
user=${GLX_SQL_USER:-glxadmin}
pass=${GLX_SQL_PASSWORD:-GlxAdmin#1}
site="$run/www"
mkdir -p "$run"

bash "$root/stubs/SqlServer/start.sh"
bash "$root/stubs/SampleData/create-db.sh"
bash "$root/stubs/SampleData/load.sh"

dotnet build "$root/GarbeLixModerator/GarbeLixModerator.csproj" -v q -nologo >"$run/site-build.log" || { cat "$run/site-build.log"; exit 1; }
bash "$root/GarbeLixModerator/deploy.sh" "$site"

# The site's settings, as the setup tool writes them, with a SQL login.
cat > "$site/config/production.config" <<CFG
<?xml version="1.0" encoding="utf-8"?>
<appSettings>
  <add key="ConnectionString" value="Driver={ODBC Driver 13 for SQL Server};Server=127.0.0.1,1433;Database=GarbeLixQuar;Uid=$user;Pwd=$pass;" />
  <add key="CommandTimeout" value="30" />
  <add key="RefreshTimer" value="60" />
  <add key="EmailPageSize" value="20" />
  <add key="TruncateColumns" value="40" />
  <add key="GraphAntiAlias" value="true" />
  <add key="TrapExceptions" value="true" />
</appSettings>
CFG

running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

if ! running "$run/fastcgi.pid"; then
  # ASP.NET loads bin/ from a shadow copy: the ValiDat stand-in (libvalidat.so) is found on the path.
  (cd "$run" && MONO_IOMAP=all LD_LIBRARY_PATH="$site/bin" exec fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 >"$run/fastcgi.log" 2>&1) &
  echo $! > "$run/fastcgi.pid"
fi

ngx="$run/nginx"
mkdir -p "$ngx/tmp"
cat > "$ngx/nginx.conf" <<NGX
worker_processes 1;
pid $ngx/nginx.pid;
error_log $ngx/error.log;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log $ngx/access.log;
  client_body_temp_path $ngx/tmp/body;
  fastcgi_temp_path $ngx/tmp/fastcgi;
  proxy_temp_path $ngx/tmp/proxy;
  uwsgi_temp_path $ngx/tmp/uwsgi;
  scgi_temp_path $ngx/tmp/scgi;
  server {
    listen 127.0.0.1:8080;
    root $site;
    location ~* ^/(css|images|scripts)/ { try_files \$uri =404; }
    location = / { return 302 /default.aspx; }
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
NGX
running "$ngx/nginx.pid" || nginx -c "$ngx/nginx.conf"

# The first request compiles the site; wait for the login page (as a browser the pages support).
ua="Mozilla/5.0 (X11; Linux aarch64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0.0.0 Safari/537.36"
for i in $(seq 120); do
  if curl -s -A "$ua" -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/login.aspx 2>/dev/null | grep -q 200; then
    echo "Moderator site: http://127.0.0.1:8080/login.aspx"
    exit 0
  fi
  sleep 1
done
echo "The login page did not answer; see $run/fastcgi.log, $ngx/error.log and $site/App_Data/moderator.log" >&2
exit 1
