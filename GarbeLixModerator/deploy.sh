#!/bin/bash
# Lays out the moderator web site from the build: bash GarbeLixModerator/deploy.sh [site folder]
# (default ${GLX_RUN:-/tmp/garbelix}/www). Builds GarbeLixModerator when its dll is missing.
# config/production.config is not written here (start.sh writes it, as the setup tool would).
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=${GLX_RUN:-/tmp/garbelix}
site=${1:-$run/www}
out="$here/bin/Debug"
if [ ! -f "$out/GarbeLixModerator.dll" ]; then
  dotnet build "$here/GarbeLixModerator.csproj" -v q -nologo
fi
mkdir -p "$site/bin" "$site/App_Data"
cp -r "$here/www/." "$site/"
# emailsummary.ascx (markup of GarbeLixModerator's EmailSummaryControl) ships from ASP's deploy folder, where it is kept.
cp "$here/../ASP/src/moderator_deploy/emailsummary.ascx" "$site/"
# A new file each time (never overwritten in place): a running site has libvalidat.so mapped.
cp --remove-destination "$out"/*.dll "$out"/*.config "$out"/*.so "$site/bin/"
# jQuery from npm (1.5.1 is the oldest it serves), under the name the pages load; its browser
# build sets window.jQuery / window.$ when loaded by a page.
if [ ! -f "$run/npm/node_modules/jquery/package.json" ]; then
  mkdir -p "$run/npm"
  npm install --prefix "$run/npm" --no-audit --no-fund --silent jquery@1.5.1 >/dev/null
fi
cp "$run/npm/node_modules/jquery/dist/node-jquery.min.js" "$site/scripts/jquery-1.4.2.min.js"
echo "Deployed to $site"
