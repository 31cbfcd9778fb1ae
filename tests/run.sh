#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono and Xvfb.
# Prints the closing line "N passed, N failed"; exits non-zero when a test fails.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/PRINONEX.Tests.csproj -c Release -nologo -v q
out=tests/bin/Release/net48
# The runner runs from the output folder, so that Application.StartupPath is the program's folder there.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$out"/
set +e
(cd "$out" && MONO_IOMAP=all xvfb-run -a mono xunit.console.exe PRINONEX.Tests.dll -xml results.xml -noshadow)
rc=$?
set -e
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as E
a = list(E.parse(sys.argv[1]).getroot().iter('assembly'))
print(f"{sum(int(x.get('passed', '0')) for x in a)} passed, {sum(int(x.get('failed', '0')) + int(x.get('errors', '0')) for x in a)} failed")
PY
exit $rc
