#!/usr/bin/env bash
# Builds the program and its tests, starts the upload server stand-in, runs the tests under
# Mono in a virtual X display, and stops the server again. A message box that a broken job
# opens would wait for a click, so the run is cut off after 15 minutes.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/TelneZo.Tests || exit 1
bash stubs/server/start.sh || exit 1
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
timeout 900 xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" tests/TelneZo.Tests/bin/Debug/net48/TelneZo.Tests.dll -noshadow
status=$?
bash stubs/server/stop.sh
exit $status
