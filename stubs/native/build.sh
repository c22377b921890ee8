#!/bin/bash
# Builds the stand-ins for the Windows DLLs Fenvavik.dll calls (one .so per DLL) into bin/;
# Fenvavik.dll.config maps the DLL names onto them for Mono.
set -e
cd "$(dirname "$0")"
mkdir -p ../../bin
for c in *.c; do
	gcc -shared -fPIC -O2 -Wall -o "../../bin/lib${c%.c}.so" "$c"
done
