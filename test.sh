#!/usr/bin/env bash
# Installs what a bare machine lacks, builds the solution and runs every test project under Xvfb.
set -eu
cd "$(dirname "$0")"
missing=""
for package in mono-devel libgdiplus xvfb xauth fonts-wqy-microhei; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
dotnet build CommodityTrading.slnx -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0; failed=0
for project in tests/*.csproj; do
    name=$(basename "$project" .csproj)
    log=$(mktemp)
    xvfb-run -a mono "$runner" "tests/bin/Debug/net48/$name.dll" -noshadow 2>&1 | tee "$log" || true
    summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
    read -r total errors fails skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
    if [ -z "${total:-}" ]; then failed=$((failed + 1)); continue; fi
    passed=$((passed + total - errors - fails - skipped)); failed=$((failed + errors + fails))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
