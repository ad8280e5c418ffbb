#!/usr/bin/env bash
# Builds the program, starts the SQL Server stand-in with its data folder beside the program,
# and runs the program with Mono under Xvfb (or on $DISPLAY when one is set).
set -eu
cd "$(dirname "$0")"
dotnet build src/accounting.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
out=src/bin/Debug/net48
mkdir -p "$out/data"
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 "$out/data" &
trap 'kill $!' EXIT
cd "$out"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono accounting.exe; else xvfb-run -a -s "-screen 0 1280x800x24" mono accounting.exe; fi
