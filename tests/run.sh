#!/bin/sh
# Builds, then runs the built program as a user would, from another folder, and checks what it prints.
cd "$(dirname "$0")/.." && dotnet build -c Release -v q -nologo || exit 1
exe=$PWD/bin/Release/net48/C__Module.exe
tmp=$(mktemp -d) && mkdir "$tmp/alone" && cp "$exe" "$tmp/alone/" && cd "$tmp" || exit 1
mkdir -p failing/vcredist_x86 && cp "$exe" failing/ && printf '#!/bin/sh\nexit 1\n' >failing/vcredist_x86/vc_red.msi && chmod +x failing/vcredist_x86/vc_red.msi || exit 1
export LANG=C.UTF-8
pass=0 fail=0
t() { # name, expected output with any error message cut off, command
    name=$1 want=$2; shift 2
    got=$("$@" | sed 's/^error:.*/error:/')
    if [ "$got" = "$want" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); printf 'FAIL %s, printed:\n%s\n' "$name" "$got"; fi
}
installing='正在安装C++组件...'
t probe 'C++组件正常使用。[ok-6]' xvfb-run -a mono "$exe"
t install "$installing
C++组件安装完成。[ok-6]" env -u DISPLAY mono "$exe"
t installer-missing "$installing
error:" env -u DISPLAY mono alone/C__Module.exe
t installer-fails "$installing
error:" env -u DISPLAY mono failing/C__Module.exe
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
