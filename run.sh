#!/usr/bin/env bash
# Starts a program with the services it needs: ./run.sh server (admin program) or ./run.sh client.
# Both run in the folder given by DD_WORKDIR (default ./run), where RemoteConnSet.xml is kept.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
case "$1" in
    server) exe=DatabaseDictionaryServer/bin/Debug/net48/DatabaseDictionaryServer.exe ;;
    client) exe=DatabaseDictionaryClient/bin/Debug/net48/DatabaseDictionaryClient.exe ;;
    *) echo "usage: ./run.sh server|client" >&2; exit 2 ;;
esac
dotnet build DatabaseDictionary.sln -nologo -v q
. ./services.sh
mkdir -p "${DD_WORKDIR:=run}"
exe=$(pwd)/$exe
cd "$DD_WORKDIR"
exec mono "$exe"
