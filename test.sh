#!/usr/bin/env bash
# Builds everything and runs all tests. The program broadcasts to 255.255.255.255, so the tests
# run inside a network namespace of their own (lo up, default route via lo) and reach nothing
# beyond this machine. Needs root (ip netns), Mono, xvfb-run and the dotnet SDK.
set -eu
cd "$(dirname "$0")"
dotnet build tests/ZenvoZo.Tests/ZenvoZo.Tests.csproj -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
ns=zenvozo-tests-$$
ip netns add $ns
trap 'ip netns delete $ns' EXIT
ip netns exec $ns ip link set lo up
ip netns exec $ns ip route add default dev lo
cd tests/ZenvoZo.Tests/bin/Release/net48
set +e
# Into a file, not a pipe: a DesktopS that a failed test left running would hold a pipe open.
ip netns exec $ns xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" ZenvoZo.Tests.dll -appdomains denied -parallel none > xunit.log 2>&1
rc=$?
pkill -f DesktopS/DesktopS.exe || true
cat xunit.log
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' xunit.log | tail -1)
read -r total errors failed skipped <<< "$(echo "$summary" | grep -o '[0-9]\+' | tr '\n' ' ')"
echo "$((${total:-0} - ${errors:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
[ "$rc" -eq 0 ] && [ -n "$summary" ] && [ "${failed:-1}" -eq 0 ] && [ "${errors:-1}" -eq 0 ]
