#!/bin/bash
# STAND-IN for Windows, not part of WallpaperChanger: runs CMD... as if on a Windows desktop.
# - builds libuser32.so (user32.c: the Win32 calls of NativeMethods) and makes Mono find it
#   for user32.dll (LD_LIBRARY_PATH) and kernel32.dll (LD_PRELOAD, as Mono maps kernel32 to __Internal);
# - seeds the Mono registry with what every Windows has (HKLM .NET 3.5 Install=1, HKCU\Control Panel\Desktop);
# - puts the explorer.exe stand-in on PATH;
# - runs CMD under Xvfb with a 24-bit 1280x1024 screen whose work area leaves out a 40 px taskbar at the bottom.
# The desktop's state is written to $WINSTUB_STATE/desktop.state (a new folder under /tmp unless set).
set -e
here=$(cd "$(dirname "$0")" && pwd)
export WINSTUB_STATE=${WINSTUB_STATE:-$(mktemp -d /tmp/winstub.XXXXXX)}
mkdir -p "$WINSTUB_STATE/lib"
echo "windows stand-in state: $WINSTUB_STATE" >&2

gcc -shared -fPIC -O2 -o "$WINSTUB_STATE/lib/libuser32.so" "$here/user32.c" -lXss -lX11
ln -sf libuser32.so "$WINSTUB_STATE/lib/libUser32.so"

seed_key()
{
    if [ ! -f "$1/values.xml" ]; then
        mkdir -p "$1"
        printf '<values>\n%s</values>\n' "$2" > "$1/values.xml"
    fi
}
export MONO_REGISTRY_PATH=$WINSTUB_STATE/registry
seed_key "$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/net framework setup/ndp/v3.5" \
    '<value name="Install"
type="int">1</value>
'
seed_key "$HOME/.mono/registry/CurrentUser/control panel/desktop" ''

export PATH="$here:$PATH"
export LD_LIBRARY_PATH="$WINSTUB_STATE/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export WINSTUB_PRELOAD="$WINSTUB_STATE/lib/libuser32.so"

# the work area is told as a window manager does (EWMH); without RandR's Xinerama Mono reads it
exec xvfb-run -a -s "-noreset -extension RANDR -screen 0 1280x1024x24" bash -c '
    xprop -root -f _NET_CURRENT_DESKTOP 32c -set _NET_CURRENT_DESKTOP 0
    xprop -root -f _NET_WORKAREA 32c -set _NET_WORKAREA "0, 0, 1280, 984"
    export LD_PRELOAD="$WINSTUB_PRELOAD${LD_PRELOAD:+ $LD_PRELOAD}"
    exec "$@"' run.sh "$@"
