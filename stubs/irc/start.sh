#!/usr/bin/env bash
# Starts the chat servers for a run or the tests: ngircd (IRC, 127.0.0.1:6667) and atheme (NickServ), from
# the files beside this script, unless they already run. irc.sportchat.example must resolve to 127.0.0.1.
set -e
here=$(cd "$(dirname "$0")" && pwd)
grep -q "irc.sportchat.example" /etc/hosts || echo "127.0.0.1 irc.sportchat.example" >> /etc/hosts
running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }
if ! running /tmp/sportchat-ngircd.pid; then
  ngircd -f "$here/ngircd.conf"
fi
data=/tmp/sportchat-atheme
if ! running "$data/atheme.pid"; then
  mkdir -p "$data"
  cp "$here/atheme.conf" "$data/atheme.conf"
  chown -R irc:irc "$data"
  runuser -u irc -- atheme-services -c "$data/atheme.conf" -D "$data" -l "$data/atheme.log" -p "$data/atheme.pid"
fi
# Wait until NickServ has linked.
for i in $(seq 50); do
  if exec 3<>/dev/tcp/127.0.0.1/6667 2>/dev/null; then
    printf 'NICK probe%d\r\nUSER p 0 * :p\r\nWHOIS NickServ\r\nQUIT\r\n' $$ >&3
    if timeout 3 cat <&3 | grep -q " 311 "; then exec 3>&-; exit 0; fi
    exec 3>&-
  fi
  sleep 0.5
done
echo "NickServ did not link" >&2
exit 1
