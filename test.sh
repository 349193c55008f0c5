#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, and runs every test under a virtual X display,
# with a fresh HOME for the test host (Mono keeps the registry settings there).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# Windows time zone ids for Mono (stubs/zoneinfo)
export TZDIR="$PWD/stubs/zoneinfo"
home=$(mktemp -d)
trap 'rm -rf "$home"' EXIT
xvfb-run -a -s "-screen 0 1280x900x24" dotnet test tests/FenveTo.Tests "$@" -- "RunConfiguration.EnvironmentVariables.HOME=$home"
