#!/usr/bin/env bash
# Builds the program, starts the weather stand-in and runs the program on the display in DISPLAY.
# The stand-in's requests are logged to weather.log beside this script. PORT picks its port.
set -e
cd "$(dirname "$0")"
port=${PORT:-8642}
dotnet build src -c Release -v q -nologo >/dev/null
python3 stubs/weather_server.py "$port" > weather.log 2>&1 &
trap 'kill $!' EXIT
sleep 1
cd src/bin/Release/net48
FONTCONFIG_FILE="$OLDPWD/stubs/fonts.conf" http_proxy="http://127.0.0.1:$port" mono BravaTec.exe
