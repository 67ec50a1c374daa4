#!/bin/bash
# Builds the solution and runs the tests beside the program's exe, as the program lays out its
# files (out/: the exe, the stubs, AddOns/, Resources/Font/ and the xunit console runner).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build Retro.slnx -nologo -v q
cd out
export MONO_IOMAP=all
status=0
xvfb-run -a mono xunit.console.exe Retro.Tests.dll -noappdomain -parallel none -xml TestResults.xml "$@" || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('TestResults.xml').getroot().find('assembly')
print('%s passed, %s failed' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors'))))
PY
exit $status
