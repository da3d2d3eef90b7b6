#!/usr/bin/env bash
# Builds and runs the tests under Mono: HOME (HKCU and the settings files) and HKLM point into a
# new folder, HKLM seeded from stubs/registry, and windows go to Xvfb.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build -v q -nologo "$top/tests/AxDynManager.Tests"
work=$(mktemp -d)
mkdir -p "$work/home/Desktop" "$work/registry"
cp -r "$top/stubs/registry/LocalMachine" "$work/registry/"
export DOTNET_CLI_HOME="$HOME" HOME="$work/home" MONO_REGISTRY_PATH="$work/registry" MONO_IOMAP=all
unset XDG_DATA_HOME XDG_CONFIG_HOME
display=(xvfb-run -a -s "-screen 0 1280x1024x24 -noreset")
[ -z "${DISPLAY:-}" ] || display=()
"${display[@]}" dotnet test "$top/tests/AxDynManager.Tests" --no-build "$@"
