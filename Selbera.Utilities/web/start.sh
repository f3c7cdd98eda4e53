#!/usr/bin/env bash
# Serves the BaseConvert web service on http://127.0.0.1:PORT/BaseConvert.asmx (PORT: the first
# argument, 8080 when none): fastcgi-mono-server4 hosts this folder behind nginx. Ctrl-C stops both.
# Build first, so that bin/ holds Selbera.Utilities.dll.
set -euo pipefail
port="${1:-8080}"
web="$(cd "$(dirname "$0")" && pwd)"
run="$(mktemp -d)"
sed -e "s|@PORT@|$port|g" -e "s|@WEB@|$web|g" -e "s|@RUN@|$run|g" "$web/nginx.conf" > "$run/nginx.conf"

fastcgi-mono-server4 --applications=/:"$web" --socket=unix:"$run/fastcgi-mono.sock" &
fastcgi=$!
nginx -p "$run" -c "$run/nginx.conf" &
server=$!
trap 'kill $fastcgi $server 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "BaseConvert: http://127.0.0.1:$port/BaseConvert.asmx"
wait
