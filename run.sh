#!/usr/bin/env bash
# Runs a .NET program under the 32-bit Mono that setup.sh unpacked: ./run.sh Program.exe [arguments]
MONO32=${MONO32:-/opt/mono32}
export MONO_CONFIG=$MONO32/config MONO_IOMAP=all LD_LIBRARY_PATH=$MONO32/root/usr/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
exec "$MONO32/root/usr/bin/mono-sgen" "$@"
