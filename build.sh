#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, gcc), builds every project of WELRONEX.slnx and, with "test",
# runs the xunit tests under Xvfb and Mono. Usage: bash build.sh [test]
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
command -v xdotool >/dev/null || need+=(xdotool)
command -v gcc >/dev/null || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi

dotnet build WELRONEX.slnx -nologo -v q

[ "${1:-}" = test ] || exit 0

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
set +e
out=$(mktemp)
dlls=$(grep -o 'tests/[^/"]*/[^/"]*\.Tests\.csproj' WELRONEX.slnx | sed 's|/\([^/]*\)\.csproj$|/bin/Debug/net48/\1.dll|')
xvfb-run -a mono "$runner" $dlls -noappdomain 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
total=$(grep -Eo 'Total: +[0-9]+, Errors: +[0-9]+, Failed: +[0-9]+' "$out" | awk -F'[:,] *' '{t+=$2; e+=$4; f+=$6} END {print t, e, f}')
read -r t e f <<<"${total:-0 0 0}"
echo "$((t - e - f)) passed, $((f + e)) failed"
[ "$rc" -eq 0 ] && [ "$((f + e))" -eq 0 ] && [ "$t" -gt 0 ]
