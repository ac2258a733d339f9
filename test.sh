#!/usr/bin/env bash
# Builds everything and runs every test under Mono and Xvfb (README).
# ARTIFACTS=DIR builds into DIR instead of the source folders; extra arguments go to the
# xunit console runner (e.g. -class RestoreDriverTests).
set -u
cd "$(dirname "$0")"
here=$PWD
if [ -n "${ARTIFACTS:-}" ]; then
    ./build.sh --artifacts-path "$ARTIFACTS" || exit 1
    dll="$ARTIFACTS/bin/Tests/debug/Tests.dll"
else
    ./build.sh || exit 1
    dll="tests/bin/Debug/net48/Tests.dll"
fi
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# Under Mono, Application.StartupPath is the runner's folder: the runner goes beside the program,
# where its Template folder is.
cp "$(dirname "$runner")"/* "$(dirname "$dll")"/
runner="$(dirname "$dll")/xunit.console.exe"

# Application data goes to a folder of its own; the stand-ins are found through these.
export HOME=$(mktemp -d)
export XDG_CONFIG_HOME=$HOME/.config
export MONO_IOMAP=all
export LD_LIBRARY_PATH="$here/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export PATH="$here/stubs:$PATH"
export ComSpec="$here/stubs/cmd.exe"

out=$(mktemp)
xvfb-run -a -s "-screen 0 1920x1080x24" mono "$runner" "$dll" -noshadow -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
# The plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$out" | tail -1 |
    while read -r total errors failed skipped; do
        echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
    done
rm -f "$out"
exit "$rc"
