#!/bin/sh
# Builds the stand-in for the Windows calls into the three libraries Mono looks for.
cd "$(dirname "$0")" || exit 1
for lib in kernel32 version user32; do
    gcc -shared -fPIC -O2 -o lib$lib.so win32.c || exit 1
done
