#!/bin/bash
# Builds the program, the device stand-in and the tests, then runs the tests on Mono under Xvfb
# with a HOME of their own (Mono keeps the registry and %APPDATA% there).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/IMPServer.Tests/IMPServer.Tests.csproj -nologo -v q
if [ -d stubs/IMPDevice ]; then
  dotnet build stubs/IMPDevice -nologo -v q
  gcc -shared -fPIC -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
fi
runner=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
result=$(mktemp -d)
mkdir -p "$result/.config"
status=0
HOME=$result LANG=C MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ptyshim/ptyshim.so xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono "$runner" tests/IMPServer.Tests/bin/Debug/net48/IMPServer.Tests.dll -noshadow -noappdomain -xml "$result/result.xml" || status=$?
python3 - "$result/result.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
