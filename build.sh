#!/usr/bin/env bash
# Builds every project (the program, its stand-ins, the tests) and runs the tests under Xvfb with Mono.
set -e
cd "$(dirname "$0")"
dotnet build PelnoNix.slnx
packages=$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')
xvfb-run -a mono "${packages}xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none "$@"
