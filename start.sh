#!/usr/bin/env bash
# Starts sharingWin under Mono on the stand-in Windows of stubs/ (see README): the state folder
# (./state, or the one STANDIN_DIR names) is copied from stubs/sample when it does not exist yet.
set -e
root=$(cd "$(dirname "$0")" && pwd)
state=${STANDIN_DIR:-$root/state}
[ -d "$state" ] || cp -r "$root/stubs/sample" "$state"
state=$(cd "$state" && pwd)
dotnet build "$root/src/sharingWin.csproj" -v q -nologo
export PATH="$root/stubs:$PATH" MONO_IOMAP=all STANDIN_DIR="$state" MONO_REGISTRY_PATH="$state/registry" HOME="$state/home"
cd "$state"
exec mono "$root/src/bin/Debug/net48/sharingWin.exe"
