#!/usr/bin/env bash
# Starts AxDynManager under Mono with the stand-ins from stubs/:
#  - a run folder (default: run/ beside stubs/, or $RUN_DIR) that later starts reuse; it is the
#    program's working folder (AXConfig.csv, logfile.log) and HOME (HKCU registry, settings files);
#  - Mono's registry seeded from stubs/registry (HKLM under $MONO_REGISTRY_PATH, HKCU under HOME),
#    with @RUN@ in the seeded paths replaced by the run folder;
#  - the Service Control Manager stand-in's files (stubs/services) in run/services;
#  - the ax32.exe stand-in in run/bin, the configurations' bin folder, put first on PATH;
#  - the update feed stand-in on 127.0.0.1:$FEED_PORT serving $UPDATE_FEED over TLS, reached through
#    http_proxy; its certificate is trusted in the run folder's HOME.
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
top=$(dirname "$stubs")
run=${RUN_DIR:-$top/run}
feed=$(realpath "${UPDATE_FEED:-$stubs/update.xml}")
port=${FEED_PORT:-18080}

dotnet build -v q -nologo "$top/src/AxDynManager.csproj" >/dev/null
dotnet build -v q -nologo "$stubs/ax32/ax32.csproj" >/dev/null

mkdir -p "$run/home/.mono/registry" "$run/registry" "$run/services" "$run/bin" "$run/log"
run=$(cd "$run" && pwd)
if [ ! -d "$run/registry/LocalMachine" ]; then
  cp -r "$stubs/registry/CurrentUser" "$run/home/.mono/registry/"
  cp -r "$stubs/registry/LocalMachine" "$run/registry/"
  find "$run/home/.mono/registry" -name values.xml -exec sed -i "s#@RUN@#$run#g" {} +
  sed "s#@RUN@#$run#g" "$stubs/sample.axc" > "$run/sample.axc"
fi
host=$(hostname | tr '[:upper:]' '[:lower:]')
[ -f "$run/services/localhost.txt" ] || cp "$stubs/services/localhost.txt" "$run/services/"
[ -f "$run/services/$host.txt" ] || cp "$stubs/services/host.txt" "$run/services/$host.txt"
cp "$stubs/ax32/bin/Debug/net48/ax32.exe" "$run/bin/ax32.exe"
chmod +x "$run/bin/ax32.exe"

unset XDG_DATA_HOME XDG_CONFIG_HOME
export HOME="$run/home" MONO_REGISTRY_PATH="$run/registry" MONO_IOMAP=all
export SERVICE_STANDIN_DIR="$run/services" PATH="$run/bin:$PATH"
export http_proxy="http://127.0.0.1:$port"

python3 "$stubs/update_feed.py" "$port" "$feed" &
feed_pid=$!
trap 'kill $feed_pid' EXIT
# The first start makes the feed's certificate first: wait until it listens.
for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done

cd "$run"
exe="$top/src/bin/Debug/net48/AxDynManager.exe"
if [ -n "${DISPLAY:-}" ]; then
  mono "$exe"
else
  xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$exe"
fi
