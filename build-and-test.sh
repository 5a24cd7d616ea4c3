#!/bin/bash
# Installs what is missing (Mono, Xvfb from Debian), builds every project and runs the tests.
# Prints the test count as "N passed, N failed" on a line of its own.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi
dotnet build Dalriza.slnx -nologo -v q
export MONO_IOMAP=all
# The tests beep (a read-only grid refusing a row, message boxes). With no sound card, Mono's
# sound thread spins for good and slows the later tests, so the sounds go to ALSA's null device.
printf 'pcm.!default { type null }\n' > /tmp/dalriza-asound.conf
export ALSA_CONFIG_PATH=/tmp/dalriza-asound.conf
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
status=0
rm -f /tmp/dalriza-tests.xml
# One test at a time: Windows Forms and the drawing library under Mono take one thread only.
xvfb-run -a timeout -s KILL 900 mono "$runner" tests/Dalriza.Tests/bin/Debug/Dalriza.Tests.dll -noshadow -parallel none -xml /tmp/dalriza-tests.xml "$@" || status=$?
# Mono itself now and then dies natively while drawing (a signal, no result file), and its crash
# reporter may then hang (hence the time limit): then the run is made once more, and the second
# run's result counts.
if [ $status -ge 128 ] || [ ! -s /tmp/dalriza-tests.xml ]; then
    echo "The test runner ended without a result (status $status); running the tests once more."
    status=0
    rm -f /tmp/dalriza-tests.xml
    xvfb-run -a timeout -s KILL 900 mono "$runner" tests/Dalriza.Tests/bin/Debug/Dalriza.Tests.dll -noshadow -parallel none -xml /tmp/dalriza-tests.xml "$@" || status=$?
fi
total=$(grep -o 'total="[0-9]*"' /tmp/dalriza-tests.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' /tmp/dalriza-tests.xml | head -1 | grep -o '[0-9]*')
skipped=$(grep -o 'skipped="[0-9]*"' /tmp/dalriza-tests.xml | head -1 | grep -o '[0-9]*')
errors=$(grep -o 'errors="[0-9]*"' /tmp/dalriza-tests.xml | head -1 | grep -o '[0-9]*')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
