#!/usr/bin/env bash
# Builds PasteStation and starts it under Mono on the display in DISPLAY.
set -e
cd "$(dirname "$0")"
# Every Windows account has this key; a fresh Mono registry does not, and FormMain_Load needs it.
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
dotnet msbuild src/PasteStation.csproj -restore -nologo -v:q
# Run through a copy of Mono's runtime named after the program, so that the process is named
# PasteStation, as on Windows, and the single-instance check in Program.Main sees a first instance.
out=src/bin/Debug/net48
cp -u /usr/bin/mono-sgen "$out/PasteStation"
MONO_IOMAP=all exec "$out/PasteStation" "$out/PasteStation.exe"
