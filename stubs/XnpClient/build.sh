#!/bin/sh
# Builds the XnpClient stand-in (libXnpClient.so) with gcc.
# Usage: stubs/XnpClient/build.sh [output dir]   (default: stubs/XnpClient/bin)
# Brimeto.Xnp/Brimeto.Xnp.csproj copies the library from there to every output folder
# (override with -p:XnpClientNative=<path to libXnpClient.so>).
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-"$here/bin"}
mkdir -p "$out"
gcc -std=c11 -D_GNU_SOURCE -O2 -Wall -fPIC -shared -pthread -o "$out/libXnpClient.so" "$here/XnpClient.c"
echo "$out/libXnpClient.so"
