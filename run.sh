#!/usr/bin/env bash
# Builds the program, then runs its tests or starts it on the serial line stand-in.
#   ./run.sh test    the tests under nunit3-console (they start their own lines)
#   ./run.sh start   the program in run/, on the line COM1 (the program) <-> run/cnc1 (the machine)
# Both need a display; on a machine without one, put xvfb-run -a in front.
set -euo pipefail
top=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$top/run"
dotnet build "$top/tests" -c Release -nologo -v quiet
gcc -shared -fPIC -o "$top/run/modemlines.so" "$top/stubs/modemlines.c" -ldl
export LD_PRELOAD="$top/run/modemlines.so" MONO_IOMAP=all

case "${1:-}" in
test)
    # In process: under Mono the separate test agent can close its connection
    # before it answers the runner's last call, which fails a passing run.
    mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
        "$top/tests/bin/Release/net48/Dnc.Tests.dll" --noresult --inprocess
    ;;
start)
    cd "$top/run"
    socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=cnc1 &
    trap 'kill $!' EXIT
    mono "$top/src/bin/Release/net48/Dnc.exe"
    ;;
*)
    echo "usage: $0 test|start" >&2
    exit 2
    ;;
esac
