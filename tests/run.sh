#!/usr/bin/env bash
# Builds the library, its tests and the SQL Server stand-in, starts the stand-in on a fresh
# database (and Xvfb when there is no DISPLAY), runs every test under Mono, then stops them.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)
port=${STANDIN_PORT:-14330}
dotnet build stubs/SqlServerStandIn -c Release -v q -nologo
dotnet build tests/PELBENOR.AppCommon5.Tests -v q -nologo
config=tests/PELBENOR.AppCommon5.Tests/bin/Debug/net48/PELBENOR.AppCommon5.Tests.dll.config
sed -i "s/127\.0\.0\.1,[0-9]*;/127.0.0.1,$port;/" "$config"
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
work=$(mktemp -d)
pids=()
cleanup() { kill "${pids[@]}" 2>/dev/null || true; rm -rf "$work"; }
trap cleanup EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :91 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 & pids+=($!)
  export DISPLAY=:91
fi
dotnet stubs/SqlServerStandIn/bin/Release/net10.0/SqlServerStandIn.dll --port "$port" --db "$work/test.db" \
  --schema db/schema.sql --login basicapp:YOUR_DB_PASSWORD --login agent:Agent-Test-1 >"$work/standin.log" 2>&1 & pids+=($!)
for _ in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
cd "$work"
status=0
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  "$root/tests/PELBENOR.AppCommon5.Tests/bin/Debug/net48/PELBENOR.AppCommon5.Tests.dll" -xml results.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
print(f"tests: {a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $status
