#!/usr/bin/env bash
# Builds FilmBrowser and its tests, then runs the tests under Mono with the stand-ins of stubs/
# (the site replacement, and an X display where there is none).
set -euo pipefail
dotnet build "$(dirname "$0")/../tests/FilmBrowser.Tests/FilmBrowser.Tests.csproj" -v q -nologo
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472)
export RUN=${RUN:-$(dirname "$0")/../.run/test} SITE_PORT=${SITE_PORT:-8898} XVFB_DISPLAY=${XVFB_DISPLAY:-:96}
rm -rf "$RUN/home/.mono/registry"
source "$(dirname "$0")/env.sh"
status=0
# The runner sits beside the tests, so that the program finds its Version folder where it
# looks, beside the entry program.
bin="$ROOT/tests/FilmBrowser.Tests/bin/Debug/net48"
cp "$runner"/xunit.console.exe* "$runner"/xunit.runner.*.dll "$runner"/xunit.abstractions.dll "$bin"/
mono "$bin/xunit.console.exe" "$bin/FilmBrowser.Tests.dll" -noshadow -appdomains denied -xml "$RUN/results.xml" || status=$?
python3 - "$RUN/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print("%s passed, %s failed, %s skipped" % (a.get("passed"), a.get("failed"), a.get("skipped")))
PY
exit $status
