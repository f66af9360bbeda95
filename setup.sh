#!/usr/bin/env bash
# Installs what the build, the tests and the page need on a bare Debian machine, starts MariaDB
# (which stands in for the InterBase server) and loads the page's database IB_BIBL.
set -euo pipefail
cd "$(dirname "$0")"
missing=""
for p in mono-complete mariadb-server mono-fastcgi-server4 nginx; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
mariadb -e "select 1" >/dev/null 2>&1 || service mariadb start
mariadb < src/C_/WebForms/DBWebControlsDemo/IB_BIBL.sql
