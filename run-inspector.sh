#!/usr/bin/env bash
# Starts Payroll Inspector against the stand-ins: the SQL Server stand-in on a fresh copy of its seed
# (127.0.0.1,14330; login sa / GPstandin#1; databases DYNAMICS, TWO, THREE) and the Syvetix
# web-services stand-in (127.0.0.1:18080, the address of bin/PayrollInspector.exe.config), then the
# program under Mono (under xvfb-run when there is no display). The stand-ins stop when the program,
# the instances it restarts itself (change of connection or company) and the updater it starts
# (launch argument "updateonly") have ended.
# Arguments go to the program, e.g. the GP launch form: ./run-inspector.sh 127.0.0.1,14330 TWO sa 'GPstandin#1'
set -euo pipefail
[ -n "${DISPLAY:-}" ] || exec xvfb-run -a "$0" "$@"
cd "$(dirname "$0")"
sql_port=14330
services_port=18080

dotnet build PayrollInspector.sln -nologo -v q -clp:ErrorsOnly >/dev/null
dotnet build stubs/SqlServer -nologo -v q -clp:ErrorsOnly >/dev/null
dotnet build stubs/SyvetixServices -nologo -v q -clp:ErrorsOnly >/dev/null

work=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll --port $sql_port --data "$work/data" >"$work/sql.log" 2>&1 &
sql_pid=$!
dotnet stubs/SyvetixServices/bin/Debug/net10.0/SyvetixServices.dll $services_port >"$work/services.log" 2>&1 &
services_pid=$!
trap 'kill $sql_pid $services_pid 2>/dev/null; rm -rf "$work"' EXIT

for i in $(seq 1 60); do
  grep -q listening "$work/sql.log" && curl -s -o /dev/null "http://127.0.0.1:$services_port/" && break
  sleep 1
done

export MONO_IOMAP=all
mono bin/PayrollInspector.exe "$@" || true
# the instances Application.Restart starts and the updater the program starts run on in this process group
while pgrep -g "$(ps -o pgid= $$ | tr -d ' ')" -f 'mono.*/(PayrollInspector|GSUpdate)\.exe' >/dev/null; do sleep 1; done
