#!/usr/bin/env bash
# Restores and builds the solution, then builds the C stand-ins of stubs/ (README).
# Extra arguments go to dotnet build, e.g. --artifacts-path DIR.
set -eu
cd "$(dirname "$0")"
dotnet build BELDELIX.slnx "$@"
mkdir -p stubs/bin
for c in stubs/*.c; do
    [ -e "$c" ] || continue
    gcc -shared -fPIC -o "stubs/bin/lib$(basename "$c" .c).dll.so" "$c" \
        $(pkg-config --cflags --libs mono-2)
done
