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
HOME=$result LANG=C.UTF-8 MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ptyshim/ptyshim.so xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono "$runner" tests/IMPServer.Tests/bin/Debug/net48/IMPServer.Tests.dll -noshadow -noappdomain -xml "$result/result.xml" || status=$?
# The verdict is the results file's: Mono may still fail in a finalizer at exit, after every result is in.
python3 - "$result/result.xml" "$status" <<'PY'
import os, sys, xml.etree.ElementTree as ET
if not os.path.exists(sys.argv[1]):
    sys.exit(f"the runner wrote no results (exit {sys.argv[2]})")
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
if sys.argv[2] != "0":
    print(f"(the runner exited with {sys.argv[2]} after writing the results)")
sys.exit(1 if int(a.get("failed")) or int(a.get("errors")) or int(a.get("total")) == 0 else 0)
PY
