#!/bin/bash
# Builds the web app and serves it on http://127.0.0.1:8080/ through fastcgi-mono-server4
# behind nginx, which take IIS's place; Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
