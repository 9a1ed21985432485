#!/usr/bin/env bash
# Stand-in for SQL Server over PostgreSQL: stops the stand-in that start.sh started (PostgreSQL keeps running).
set -euo pipefail
run="${SQLSTANDIN_RUN:-$(cd "$(dirname "$0")" && pwd)/.run}"
[ -f "$run/pid" ] || { echo "SQL Server stand-in is not running"; exit 0; }
pid="$(cat "$run/pid")"
if kill -0 "$pid" 2>/dev/null; then
  kill "$pid"
  for _ in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
  kill -0 "$pid" 2>/dev/null && kill -9 "$pid"
fi
rm -f "$run/pid"
echo "SQL Server stand-in stopped"
