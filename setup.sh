#!/usr/bin/env bash
# Installs what the build, the tests and the page need on a bare Debian machine.
set -euo pipefail
missing=""
for p in mono-complete; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
