#!/usr/bin/env bash
# Starts the program: the SQL Server stand-in first (unless one already listens on its port),
# then DesignUIP.exe under Mono.
#   ./start.sh            the program
#   ./start.sh install    the database setup (the installer's custom action, as installutil runs it)
#   ./start.sh uninstall  the database removal (the custom action's Uninstall, as the installer calls it)
#   ./start.sh controllertest  004's ControllerTest.exe on the installed database (FireStat.cfg)
set -euo pipefail
cd "$(dirname "$0")"
PORT=${SQL_PORT:-1433}
DATA=${SQL_DATA:-$PWD/data}
SA_PASSWORD=${SA_PASSWORD:-radio}
BIN=DesignUIP/bin/Debug

[ -f "$BIN/DesignUIP.exe" ] || dotnet build DesignUIP.sln
if ! (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
  mkdir -p "$DATA"
  dotnet stubs/SqlServer/bin/Debug/SqlServer.dll --port "$PORT" --data "$DATA" --login sa --password "$SA_PASSWORD" >"$DATA/sqlserver.log" 2>&1 &
  until grep -q listening "$DATA/sqlserver.log" 2>/dev/null; do sleep 0.2; done
fi

export MONO_IOMAP=all
export TEMP=${TEMP:-/tmp}
export MONO_EVENTLOG_TYPE=${MONO_EVENTLOG_TYPE:-local:$DATA/eventlog}
[ -n "${DISPLAY:-}" ] || exec xvfb-run -a "$0" "$@"
case "${1:-}" in
  install)   exec mono /usr/lib/mono/4.5/installutil.exe "$BIN/DesignUIP.exe" ;;
  uninstall) exec csharp -r:"$BIN/DesignUIP.exe" -e 'new DesignUIP.DBSetup.DBInstaller().Uninstall(null);' ;;
  controllertest) cp "$BIN/FireStat.cfg" ControllerTest/bin/Debug/ && exec mono ControllerTest/bin/Debug/ControllerTest.exe ;;
  *)         exec mono "$BIN/DesignUIP.exe" ;;
esac
