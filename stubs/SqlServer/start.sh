#!/usr/bin/env bash
# Stand-in for SQL Server over PostgreSQL: starts PostgreSQL if it is down, prepares the login
# (a PostgreSQL role) and the master database, builds the stand-in and starts it in the
# background, then waits until its port answers. Settings: settings.json beside this file (or the
# file named by SQLSTANDIN_SETTINGS); SQLSTANDIN_PORT, SQLSTANDIN_LOGIN, SQLSTANDIN_PASSWORD override it.
# SQLSTANDIN_RUN names the folder for the pid file, build and log (default .run beside this file).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
settings="${SQLSTANDIN_SETTINGS:-$here/settings.json}"
setting() { grep -m1 "^[[:space:]]*\"$1\"[[:space:]]*:" "$settings" | sed 's/^[^:]*:[[:space:]]*//; s/[[:space:]]*,[[:space:]]*$//; s/^"//; s/"$//'; }
port="${SQLSTANDIN_PORT:-$(setting Port)}"
login="${SQLSTANDIN_LOGIN:-$(setting Login)}"
password="${SQLSTANDIN_PASSWORD:-$(setting Password)}"
pgport="$(setting PgPort)"
admin="$(setting PgAdminUser)"
run="${SQLSTANDIN_RUN:-$here/.run}"
mkdir -p "$run"

if [ -f "$run/pid" ] && kill -0 "$(cat "$run/pid")" 2>/dev/null; then
  echo "SQL Server stand-in already running (pid $(cat "$run/pid"))"
  exit 0
fi

if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  echo "port $port is already in use: another SQL Server stand-in (or other program) answers there" >&2
  exit 1
fi

if ! pg_lsclusters -h | awk '$1 == "15" && $2 == "main" { print $4 }' | grep -q online; then
  pg_ctlcluster 15 main start
fi

as_admin() { if [ "$(id -un)" = "$admin" ]; then "$@"; else runuser -u "$admin" -- "$@"; fi; }
as_admin psql -p "$pgport" -X -q -v ON_ERROR_STOP=1 -v login="${login,,}" -v pw="$password" <<'SQL'
select format('create role %I login createdb', :'login') where not exists (select 1 from pg_roles where rolname = :'login') \gexec
select format('alter role %I with login createdb password %L', :'login', :'pw') \gexec
select format('grant pg_read_all_settings to %I', :'login') \gexec
select format('create database master owner %I', :'login') where not exists (select 1 from pg_database where datname = 'master') \gexec
comment on database master is 'master';
SQL

dotnet build "$here/SqlServerStandIn.csproj" -c Release -o "$run/bin" -nologo -v q >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }
SQLSTANDIN_PORT="$port" SQLSTANDIN_LOGIN="$login" SQLSTANDIN_PASSWORD="$password" \
  nohup dotnet "$run/bin/SqlServerStandIn.dll" "$settings" >"$run/standin.log" 2>&1 &
echo $! >"$run/pid"

for _ in $(seq 1 60); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "SQL Server stand-in listening on 127.0.0.1:$port (pid $(cat "$run/pid"), log $run/standin.log)"
    exit 0
  fi
  kill -0 "$(cat "$run/pid")" 2>/dev/null || { cat "$run/standin.log"; exit 1; }
  sleep 0.5
done
echo "SQL Server stand-in did not open port $port" >&2
exit 1
