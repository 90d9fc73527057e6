#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:8080/BPMNShapes.aspx until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src
(cd src && exec fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000) &
fastcgi=$!
trap 'kill $fastcgi' EXIT
nginx -c "$PWD/nginx.conf" -p "$PWD"
