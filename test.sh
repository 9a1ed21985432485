#!/usr/bin/env bash
# Builds every part and runs the tests under Mono, with the services the tests need:
# the SQL Server stand-in (stubs/SqlServer), MariaDB and an X display (Xvfb).
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build DatabaseDictionary.sln -nologo -v q
. ./services.sh
[ -n "$started_standin" ] && trap 'bash stubs/SqlServer/stop.sh' EXIT
runner=$(find ~/.nuget/packages/xunit.runner.console/2.9.3 -name xunit.console.exe -path '*net472*' | head -1)
xvfb=""
[ -n "$DISPLAY" ] || xvfb="xvfb-run -a"
rm -f tests/bin/results.xml
status=0
$xvfb mono "$runner" tests/bin/Debug/net48/Tests.dll -xml tests/bin/results.xml "$@" || status=$?
sed -n 's/.*<assembly [^>]*total="\([0-9]*\)" passed="\([0-9]*\)" failed="\([0-9]*\)" skipped="\([0-9]*\)".*/\2 passed, \3 failed, \4 skipped/p' tests/bin/results.xml
exit $status
