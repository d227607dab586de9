#!/usr/bin/env bash
# Builds every part (Seldaria.slnx) into app/ and runs the tests there under Mono and Xvfb, with a
# temporary home folder. Ends with the line "N passed, N failed"; exits non-zero on any failure.
set -u
cd "$(dirname "$0")/.."
if ! dotnet build Seldaria.slnx -nologo -v q -clp:ErrorsOnly; then
  echo "build failed"; echo "0 passed, 1 failed"; exit 1
fi
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
export HOME=$(mktemp -d)
result=$HOME/result.xml
xvfb-run -a mono "$runner" app/Tests.dll -noshadow -parallel none -xml "$result" "$@"
if [ ! -s "$result" ]; then echo "0 passed, 1 failed"; exit 1; fi
passed=$(grep -o '<test [^>]*result="Pass"' "$result" | wc -l)
failed=$(grep -o '<test [^>]*result="Fail"' "$result" | wc -l)
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
