#!/usr/bin/env bash
# Builds the solution and runs all tests under Mono, with a virtual display for Windows Forms.
set -e
cd "$(dirname "$0")"
if [ -z "$DISPLAY" ]; then
  Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:99
  sleep 1
fi
# The tests write programs into the registry: Mono keeps HKLM under this folder.
export MONO_REGISTRY_PATH=$(mktemp -d)
stubs/irc/start.sh
dotnet build Product.slnx
dotnet test tests/Tests.csproj --no-build "$@"
