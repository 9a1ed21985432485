# Sourced by test.sh and run.sh: starts the services the programs need when they are down:
# the SQL Server stand-in (stubs/SqlServer) and MariaDB. Sets started_standin=1 when it started the stand-in.
started_standin=""
port=$(sed -n 's/.*"Port": *\([0-9]*\).*/\1/p' stubs/SqlServer/settings.json)
if ! (exec 3<>/dev/tcp/127.0.0.1/${SQLSTANDIN_PORT:-$port}) 2>/dev/null; then
    bash stubs/SqlServer/start.sh
    started_standin=1
fi
# MariaDB for the MySQL project databases
if ! mysqladmin ping >/dev/null 2>&1; then
    mysqld_safe --user=mysql >/dev/null 2>&1 &
    for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
