#!/usr/bin/env bash
# Builds and starts WooManager with what it needs from stubs/: the stand-in store on
# 127.0.0.1:$STORE_PORT, Debian's pyftpdlib as FTP server (127.0.0.1:$FTP_PORT, user woo, password
# woo) writing into the folder the store serves at /uploads, stubs/bin on PATH (mspaint),
# and Xvfb when there is no display.
set -e
cd "$(dirname "$0")"
STORE_PORT=${STORE_PORT:-8089}
FTP_PORT=${FTP_PORT:-2121}
DATA=${WOOMANAGER_DATA:-${TMPDIR:-/tmp}/woomanager}
dotnet build src/WooManager -v q -nologo
dotnet build stubs/StoreServer -v q -nologo
mkdir -p "$DATA/ftp"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
mono stubs/StoreServer/bin/Debug/net48/StoreServer.exe --port "$STORE_PORT" --ftp-dir "$DATA/ftp" --ftp-path /uploads --media "$DATA/media" &
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$FTP_PORT" -w -d "$DATA/ftp" -u woo -P woo >/dev/null 2>&1 &
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x900x24 >/dev/null 2>&1 &
  export DISPLAY=:99
fi
export PATH="$PWD/stubs/bin:$PATH" LANG=pt_BR.UTF-8 MONO_IOMAP=all
mono src/WooManager/bin/Debug/net48/WooManager.exe
