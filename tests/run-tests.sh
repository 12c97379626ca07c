#!/usr/bin/env bash
# Builds the whole solution, runs the xunit tests under Mono and Xvfb, and ends with "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build Deragger.slnx -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
dll=tests/DeraggerSoftware.Tests/bin/Debug/net48/DeraggerSoftware.Tests.dll
mkdir -p test-results
# Mono's SerialPort opens the serial connect test's pty only through this shim (stubs/DeraggerDevice/ptyshim.c).
gcc -shared -fPIC -o test-results/libptyshim.so stubs/DeraggerDevice/ptyshim.c -ldl || exit 1
export HOME="$PWD/test-results/home" MONO_IOMAP=all LANG=en_GB.UTF-8
mkdir -p "$HOME"
xvfb-run -a env LD_PRELOAD="$PWD/test-results/libptyshim.so" mono "$runner" "$dll" -noshadow -xml test-results/results.xml
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
passed = failed = skipped = 0
try:
    for a in ET.parse("test-results/results.xml").getroot().iter("assembly"):
        passed += int(a.get("passed", 0)); failed += int(a.get("failed", 0)); skipped += int(a.get("skipped", 0))
except Exception as e:
    failed += 1
print(f"{passed} passed, {failed} failed, {skipped} skipped")
PY
exit $rc
