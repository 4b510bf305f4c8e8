#!/usr/bin/env bash
# Builds and starts FilmBrowser with the stand-ins of stubs/ (README).
set -euo pipefail
dotnet build "$(dirname "$0")/../FilmBrowser.csproj" -v q -nologo
source "$(dirname "$0")/env.sh"
cd "$ROOT/bin/Debug/net48"
mono FilmBrowser.exe
