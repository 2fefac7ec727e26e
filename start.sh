#!/bin/sh
# Starts AdsKiller under Mono with its stand-ins: the licence server stand-in on 127.0.0.1 (its
# log in licence-server.log), with ServerUrl pointed at it, and the Windows calls from stubs/win32.
#   ./start.sh              tray icon and main window
#   ./start.sh silent       tray icon only
#   ./start.sh uninstall    turn every browser's proxy off, tell the server, end
# LICENCE_PORT (8931), LICENCE_UPDATE (a file to offer as an update) and LICENCE_MESSAGE (a message
# to show) set up the stand-in.
root=$(cd "$(dirname "$0")" && pwd)
bin="$root/001_AdsKiller/bin/Debug/net48"
port=${LICENCE_PORT:-8931}

"$root/stubs/win32/build.sh" || exit 1
dotnet build -v q "$root/001_AdsKiller/AdsKiller.csproj" > /dev/null || exit 1

python3 "$root/stubs/LicenceServer/server.py" --port "$port" --log "$root/licence-server.log" \
    ${LICENCE_UPDATE:+--update "$LICENCE_UPDATE"} ${LICENCE_MESSAGE:+--message "$LICENCE_MESSAGE"} &
server=$!
trap 'kill $server 2>/dev/null' EXIT INT TERM
sed -i "/name=\"ServerUrl\"/,/<\/value>/ s#<value>.*</value>#<value>http://127.0.0.1:$port/check</value>#" "$bin/AdsKiller.exe.config"
sleep 1

# MONO_IOMAP turns the code's backslash paths into folders. Mono's own config maps kernel32.dll to
# itself, so the stand-in is preloaded for the calls that name it that way.
cd "$bin" && MONO_IOMAP=all LD_LIBRARY_PATH="$root/stubs/win32" LD_PRELOAD="$root/stubs/win32/libkernel32.so" \
    mono AdsKiller.exe "$@"
