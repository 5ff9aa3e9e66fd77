#!/bin/sh
# Starts Icaveri here: writes the config beside the built exe from src/icaveri_cfg.txt with IV, EE
# and DD pointed at this checkout's stand-ins and example, puts stubs/bin first on PATH and runs
# the exe under Mono. Needs an X display (else: xvfb-run -a bash stubs/start.sh).
root=$(cd "$(dirname "$0")/.." && pwd)
exe=$root/src/bin/Release/net48/icaveri.exe
[ -f "$exe" ] || dotnet build "$root/src" -c Release || exit 1
sed -e "s|^IV,.*|IV, $root/stubs/iverilog|" -e "s|^EE,.*|EE, $root/stubs/code|" -e "s|^DD,.*|DD, $root/example|" \
    "$root/src/icaveri_cfg.txt" > "$(dirname "$exe")/icaveri_cfg.txt"
PATH=$root/stubs/bin:$PATH MONO_IOMAP=all exec mono "$exe"
