#!/usr/bin/env bash
# Starts the page: builds it, makes sure MariaDB runs with IB_BIBL loaded (setup.sh), starts
# fastcgi-mono-server4 and nginx on 127.0.0.1, and prints the page's address.
# Usage: bash start.sh [HTTP_PORT [FASTCGI_PORT [RUN_DIR]]]; HOST_ONLY=1 skips setup and build.
# RUN_DIR keeps the pids (fastcgi.pid, nginx.pid), logs and nginx's config; stop with: bash start.sh stop RUN_DIR
set -euo pipefail
cd "$(dirname "$0")"
page="$PWD/src/C_/WebForms/DBWebControlsDemo"
if [ "${1:-}" = stop ]; then
  kill "$(cat "$2/fastcgi.pid")" "$(cat "$2/nginx.pid")" 2>/dev/null || true
  exit 0
fi
port="${1:-8080}"
fastcgi_port="${2:-9000}"
run="${3:-/tmp/dbwebcontrolsdemo-$port}"
if [ -z "${HOST_ONLY:-}" ]; then
  bash setup.sh
  dotnet build "$page/DBWebControlsDemo.csproj"
fi
mkdir -p "$run"
chmod 777 "$run"
sed -e "s|@RUN@|$run|g" -e "s|@PORT@|$port|g" -e "s|@FASTCGI_PORT@|$fastcgi_port|g" -e "s|@PAGE@|$page|g" \
  "$page/nginx.conf" > "$run/nginx.conf"
setsid fastcgi-mono-server4 /applications=/:"$page" /socket=tcp:127.0.0.1:"$fastcgi_port" \
  > "$run/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$run/fastcgi.pid"
nginx -p "$run" -c "$run/nginx.conf"
echo "http://127.0.0.1:$port/WebForm1.aspx"
