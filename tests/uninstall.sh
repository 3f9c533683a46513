#!/bin/bash
# bin/Uninstall.exe を通して Uninstall の分岐を確かめる
cd "$(dirname "$0")/.."
unset XDG_DATA_HOME
export HOME=$(mktemp -d)
trap 'rm -rf "$HOME"' EXIT
jalnetra=$HOME/.local/share/Jalnetra
passed=0
failed=0

check()
{
    if mono bin/Uninstall.exe bin/MyOnePointInstallCustomize.dll && eval "$2"
    then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAIL: $1"
    fi
}

mkdir -p "$jalnetra/MyOnePoint.exe_Url_abc123/1.0.0.0" "$jalnetra/MyOnePoint.exe_Url_abc123/1.1.0.0"
touch "$jalnetra/MyOnePoint.exe_Url_abc123/1.1.0.0/user.config"
check "Jalnetra left empty is deleted" '[ ! -e "$jalnetra" ]'

mkdir -p "$jalnetra/MyOnePoint.exe_Url_abc123/1.0.0.0" "$jalnetra/Other.exe_Url_xyz"
touch "$jalnetra/notes.txt"
check "Jalnetra with other entries stays" '[ ! -e "$jalnetra/MyOnePoint.exe_Url_abc123" ] && [ -d "$jalnetra/Other.exe_Url_xyz" ] && [ -f "$jalnetra/notes.txt" ]'

rm -rf "$jalnetra"
check "no Jalnetra folder ends with exit code 0" true

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
