#!/usr/bin/env bash
# Starts a program of the solution against the web stand-in: ./start.sh sopdownloadgui|lanlelia
# Builds if needed, serves the stand-in installers, the news feed and the update from a fresh folder through
# http_proxy, and uses Xvfb when no DISPLAY is set.
set -e
cd "$(dirname "$0")"
# Windows Forms needs an X display: without one, run again under Xvfb.
[ -n "$DISPLAY" ] || exec xvfb-run -a -s "-screen 0 1024x768x24" "$0" "$@"
dotnet build Product.slnx -v q -nologo >/dev/null
www=$(mktemp -d)
mkdir -p "$www/downloads.example" "$www/download.example" "$www/www.voetbalinfo.nl"
for f in downloads.example/sopcast-setup downloads.example/torrentstream-setup download.example/setup; do
  cp stubs/installer/bin/Debug/net48/installer.exe "$www/$f"
done
today=$(date -R); yesterday=$(date -R -d yesterday)
cat > "$www/www.voetbalinfo.nl/rss_extern.php" <<RSS
<?xml version="1.0"?>
<rss version="2.0"><channel><title>Voetbalinfo</title>
<item><title>Late winner in the derby</title><link>http://www.voetbalinfo.nl/news/1</link><pubDate>$today</pubDate><description>A goal in the last minute decided the derby.</description></item>
<item><title>Coach signs new contract</title><link>http://www.voetbalinfo.nl/news/2</link><pubDate>$today</pubDate><description>The coach stays two more years.</description></item>
<item><title>Transfer window closes</title><link>http://www.voetbalinfo.nl/news/3</link><pubDate>$yesterday</pubDate><description>The last <b>deals</b> of the summer.</description></item>
</channel></rss>
RSS
# Update writes update.exe into CommonApplicationData/GalsaNia, a folder the product's installer makes.
mkdir -p /usr/share/GalsaNia
port=${WEB_PORT:-8089}
mono stubs/web/bin/Debug/net48/web.exe "$port" "$www" &
web=$!
trap 'kill $web 2>/dev/null' EXIT
export http_proxy=http://127.0.0.1:$port/
case "$1" in
  sopdownloadgui) mono SopDownloadGui/bin/Debug/net48/SopDownloadGui.exe ;;
  lanlelia) stubs/irc/start.sh; mono LanleLia/src/bin/Debug/net48/LanleLia.exe ;;
  *) echo "usage: $0 sopdownloadgui|lanlelia"; exit 2 ;;
esac
