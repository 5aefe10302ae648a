#!/usr/bin/env bash
# Builds the example, starts the SQL Server stand-in with db/schema.sql if it is not running, and
# starts the example under the current DISPLAY with Mono; a stand-in it started stops with it.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/SqlServerStandIn -c Release -v q -nologo
dotnet build example -v q -nologo
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
  mkdir -p example/data
  dotnet stubs/SqlServerStandIn/bin/Release/net10.0/SqlServerStandIn.dll --port 14330 --db example/data/example.db \
    --schema db/schema.sql --login basicapp:YOUR_DB_PASSWORD >example/data/standin.log 2>&1 &
  trap "kill $! 2>/dev/null" EXIT
  for _ in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
mono example/bin/Debug/net48/PELBENOR.AppCommon5.Example.exe
