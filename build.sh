#!/usr/bin/env bash
# Builds every project (the program, its stand-ins, the tests) and runs the tests under Xvfb with Mono,
# in a scratch working folder (the program makes its recordings folder in the working folder).
set -e
cd "$(dirname "$0")"
dotnet build PelnoNix.slnx
packages=$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')
tests=$PWD/tests/bin/Debug/net48/Tests.dll
cd "$(mktemp -d)"
xvfb-run -a mono "${packages}xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" "$tests" -noshadow -parallel none "$@"
