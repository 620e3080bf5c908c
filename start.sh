#!/usr/bin/env bash
# Builds Print Delivery Order, installs it into its folder the way the installer would (with
# AppFile.json and the stand-in programs) and starts it under Mono; under Xvfb with a tray host
# when there is no display.
set -e
cd "$(dirname "$0")"
ALMETRA_DIR="${ALMETRA_DIR:-/Almetra}"
PDO_DIR="$ALMETRA_DIR/Application/Print Delivery Order"
export POS_DEVICE_DIR="${POS_DEVICE_DIR:-$ALMETRA_DIR/Printers}"
# the printer makers' utilities are installed into the ProgramFiles folder, as on Windows
export ProgramFiles="${ProgramFiles:-$ALMETRA_DIR/Program Files}"
OPOS_UTIL_URL="${OPOS_UTIL_URL:-http://127.0.0.1:8711/Files/OPOS Util}"

dotnet build src/Print_Delivery_Order.csproj -c Release -v q -nologo
mkdir -p "$PDO_DIR" "$POS_DEVICE_DIR"
for f in src/bin/Release/net48/*; do
  # an installed AppFile.json keeps its threshold and e-mail
  [ "$(basename "$f")" = AppFile.json ] && [ -e "$PDO_DIR/AppFile.json" ] && continue
  cp -r "$f" "$PDO_DIR/"
done
cp stubs/programs/Updater.exe stubs/programs/DeviceList.exe "$PDO_DIR/"
# Mono names another process after its runtime binary: a copy of the runtime named as the program
# lets FormStart.IsRunning find an instance that is already running.
[ -e "$PDO_DIR/Almetra Print Delivery Order" ] || cp "$(readlink -f "$(command -v mono)")" "$PDO_DIR/Almetra Print Delivery Order"
sed -i -e "s|key=\"AlmetraDir\" value=\"[^\"]*\"|key=\"AlmetraDir\" value=\"$ALMETRA_DIR/\"|" \
       -e "s|key=\"OposUtilUrl\" value=\"[^\"]*\"|key=\"OposUtilUrl\" value=\"$OPOS_UTIL_URL\"|" \
       "$PDO_DIR/Almetra Print Delivery Order.exe.config"

export PATH="$PWD/stubs/programs/browser:$PATH" MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  export DISPLAY=:${XVFB_DISPLAY:-99}
  Xvfb "$DISPLAY" -screen 0 1280x800x24 >/dev/null 2>&1 &
  sleep 1
  trayer --edge top --align right --widthtype request >/dev/null 2>&1 &
fi
cd "$PDO_DIR"
exec "./Almetra Print Delivery Order" "Almetra Print Delivery Order.exe"
