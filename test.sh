#!/usr/bin/env bash
# Builds the solution and runs all tests under Mono, with a virtual display for Windows Forms.
set -e
cd "$(dirname "$0")"
# Windows Forms needs an X display: without one, run again under Xvfb.
[ -n "$DISPLAY" ] || exec xvfb-run -a -s "-screen 0 1024x768x24" "$0" "$@"
# The tests write programs into the registry: Mono keeps HKLM under this folder.
export MONO_REGISTRY_PATH=$(mktemp -d)
stubs/irc/start.sh
dotnet build Product.slnx
dotnet test tests/Tests.csproj --no-build "$@"
