#!/usr/bin/env bash
# Runs a program from build/ under Mono with the stand-ins of stubs/ on 127.0.0.1.
#   ./start.sh [--fresh] [updater]
#     --fresh      forget the saved user settings and the attendance stand-in's devices
#                  (a first start: onboarding again)
#     updater      run Ralralio.VELROVIK.Updater.exe alone instead of Ralralio.NORVIRA.exe
#   UPDATE_TO=1.0.1     the update server offers that version (the file is a copy of the program)
#   RD_VENDOR=Mantra    the RD service stand-in's vendor text (Biomatiques is the iris device);
#                       RD_VENDOR=none starts no RD service; RD_ERROR=720 makes captures fail
#   CODE="ABC123:1000:Head Office"  the activation code the attendance server accepts, with its location
#   AUTHMODE=1|2        the attendee activation mode the attendance server gives
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
app="$here/build"
[ -f "$app/Ralralio.NORVIRA.exe" ] || dotnet build "$here/Ralralio.slnx" >/dev/null
fresh=0; program=Ralralio.NORVIRA.exe
for a in "$@"; do
  case "$a" in
    --fresh) fresh=1 ;;
    updater) program=Ralralio.VELROVIK.Updater.exe ;;
  esac
done
# The attendance stand-in keeps its onboarded devices here between starts.
devices="$app/attendance_devices.json"
[ $fresh = 1 ] && rm -rf "$HOME"/.local/share/Ralralio/Ralralio.NORVIRA.exe_* "$devices"

site=$(mktemp -d)
installed=$(sed -n 's/.*key="Appversion" value="\([^"]*\)".*/\1/p' "$app/Ralralio.NORVIRA.exe.config")
printf 'version=%s\r\n\r\nname=Ralralio.NORVIRA.new\r\n' "${UPDATE_TO:-$installed}" > "$site/version.txt"
cp "$app/Ralralio.NORVIRA.exe" "$site/Ralralio.NORVIRA.new"
echo "Welcome to BRIDARIX ABAS. News from the local news server, $(date '+%d %b %Y')." > "$site/news.txt"

# The shipped App.config files name the product's servers; this optional file points them here.
cat > "$app/Ralralio.local.config" <<CONF
<appSettings>
  <add key="PreProdUpdateUrl" value="http://127.0.0.1:8081/version.txt" />
  <add key="ProdUpdateUrl" value="http://127.0.0.1:8081/version.txt" />
  <add key="PreProdNewsUrl" value="http://127.0.0.1:8081/news.txt" />
  <add key="ProdNewsUrl" value="http://127.0.0.1:8081/news.txt" />
  <add key="PreProdUrl" value="http://127.0.0.1:8082/api/" />
  <add key="ProdUrl" value="http://127.0.0.1:8082/api/" />
</appSettings>
CONF

pids=()
trap 'kill ${pids[@]} 2>/dev/null; rm -rf "$site"' EXIT
python3 "$here/stubs/file_server.py" 8081 "$site" 2>/dev/null & pids+=($!)
python3 "$here/stubs/attendance_server.py" 8082 "${CODE:-ABC123:1000:Head Office}" --authmode "${AUTHMODE:-1}" --state "$devices" & pids+=($!)
vendor=${RD_VENDOR:-Mantra}
[ "$vendor" = none ] || { python3 "$here/stubs/rd_service.py" 11100 "$vendor" "${RD_ERROR:-0}" & pids+=($!); }
sleep 0.5

cd "$app"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono "$program"; else xvfb-run -a mono "$program"; fi
