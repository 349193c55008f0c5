#!/usr/bin/env bash
# Starts the program as a user would: builds if needed, starts the feed stand-in on loopback,
# runs the console with http_proxy pointed at it, and stops the stand-in when the program exits.
# The stand-in's port is a setting: FEED_PORT, else port= in stubs/FeedServer/feedserver.ini.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/FenveTo.csproj -nologo -v q >/dev/null
dotnet build stubs/FeedServer/FeedServer.csproj -nologo -v q >/dev/null
port=${FEED_PORT:-$(sed -n 's/^port=//p' stubs/FeedServer/feedserver.ini)}
mono stubs/FeedServer/bin/Debug/net48/FeedServer.exe --port "$port" > /dev/null 2> "${TMPDIR:-/tmp}/feedserver.log" &
feed=$!
trap 'kill $feed 2>/dev/null' EXIT
for _ in $(seq 50); do (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
TZDIR="$PWD/stubs/zoneinfo" MONO_IOMAP=all http_proxy=http://127.0.0.1:$port mono src/bin/Debug/net48/FenveTo.exe
