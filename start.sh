#!/bin/sh
# Builds the trainer and starts it from its build folder, where it reads ART, SOUNDS and DATA.
# It needs a display; on a machine without one, run it under Xvfb: xvfb-run -a ./start.sh
# Arguments are handed on, e.g. ./start.sh simulate 6 HS17 1000000
cd "$(dirname "$0")" || exit 1
# No sound card: ALSA's default device becomes the null device of stubs/asound.conf.
if ! grep -q '^ *[0-9]' /proc/asound/cards 2>/dev/null; then
    export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$PWD/stubs/asound.conf
fi
dotnet build -c Release -v q -nologo src/BlackJackTrainer/BlackJackTrainer.csproj || exit 1
cd src/BlackJackTrainer/bin/Release/net48 && exec mono BlackJackTrainer.exe "$@"
