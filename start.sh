#!/usr/bin/env bash
# Starts a program of the solution against the web stand-in: ./start.sh sopdownloadgui
# Builds if needed, serves the stand-in installers from a fresh folder through http_proxy, and uses Xvfb
# when no DISPLAY is set.
set -e
cd "$(dirname "$0")"
dotnet build Product.slnx -v q -nologo >/dev/null
www=$(mktemp -d)
mkdir -p "$www/downloads.example"
cp stubs/installer/bin/Debug/net48/installer.exe "$www/downloads.example/sopcast-setup"
cp stubs/installer/bin/Debug/net48/installer.exe "$www/downloads.example/torrentstream-setup"
port=${WEB_PORT:-8089}
mono stubs/web/bin/Debug/net48/web.exe "$port" "$www" &
web=$!
trap 'kill $web $xvfb 2>/dev/null' EXIT
export http_proxy=http://127.0.0.1:$port/
if [ -z "$DISPLAY" ]; then
  Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=:99
  sleep 1
fi
case "$1" in
  sopdownloadgui) mono 001_SopDownloadGui/bin/Debug/net48/SopDownloadGui.exe ;;
  *) echo "usage: $0 sopdownloadgui"; exit 2 ;;
esac
