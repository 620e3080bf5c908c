#!/usr/bin/env bash
# Builds the program and its tests and runs the tests under Mono inside Xvfb.
# The services the tests use must be running: ./services.sh starts them.
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -v q -nologo
# a time zone behind UTC, where an order sent in the evening is dated the next day in UTC
export MONO_IOMAP=all TZ=America/New_York
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll "$@"
