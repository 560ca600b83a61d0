#!/usr/bin/env bash
# Builds Site2 and serves it on 127.0.0.1:PORT (default 8080): nginx passes every request
# to fastcgi-mono-server4 on PORT+1. Both stop when this script is stopped.
set -e
cd "$(dirname "$0")"
PORT=${1:-8080}
SITE=$PWD/src/Site2
dotnet build src/Site2/Site2.csproj -nologo -v q
RUN=$(mktemp -d)
trap 'exit' INT TERM
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$RUN"' EXIT
sed "s|8080|$PORT|; s|9000|$((PORT + 1))|; s|SITE|$SITE|" nginx.conf > "$RUN/nginx.conf"
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 1)) &
nginx -p "$RUN" -c "$RUN/nginx.conf" &
wait
