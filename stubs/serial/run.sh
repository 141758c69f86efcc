#!/bin/bash
# Starts TelriNor with stand-in serial devices (socat pty pairs + ptyshim.so preloaded into Mono).
# Usage: bash stubs/serial/run.sh [classic|swain]   (TELRINOR_EXE overrides the program)
cd "$(dirname "$0")/../.." || exit
m=${1:-classic}
[[ $m = classic || $m = swain ]] || { echo "usage: $0 [classic|swain]" >&2; exit 2; }
D=/tmp/telrinor-serial
mkdir -p $D
gcc -shared -fPIC -O2 -o $D/ptyshim.so stubs/serial/ptyshim.c -ldl || exit
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
for p in probe aux external; do
	rm -f $D/$p $D/$p-dev
	socat pty,raw,echo=0,link=$D/$p pty,raw,echo=0,link=$D/$p-dev &
done
for i in {1..50}; do ls $D/{probe,aux,external}{,-dev} &>/dev/null && break; sleep .1; done
: >$D/external.txt
cat $D/external-dev >>$D/external.txt 2>/dev/null &
# Write only while the program has the port open (socat itself holds it once), as a
# real device's output is lost then: else the pty queues it and replays it on open.
o() { (($(find /proc/[0-9]*/fd -lname "$(readlink $D/$1)" 2>/dev/null | wc -l) > 1)); }
(while sleep 1; do
	i=$((i + 1))
	if [ $m = swain ]; then n=$((1250 + RANDOM % 50)); l=${n%??}.${n: -2}
	else a=$((9490 + RANDOM % 25)) e=$((10 + RANDOM % 10)); b=$((a - e))
		l=-${a%?}.${a: -1},-${b%?}.${b: -1},${e%?}.${e: -1}; fi
	! o probe || echo "$l" >$D/probe-dev
	((i % 3)) || ! o aux || echo "aux $i" >$D/aux-dev
done) &
echo "Ports ($m probe): probe $D/probe, aux $D/aux, external $D/external"
echo "External output: $D/external.txt"
MONO_IOMAP=all LD_PRELOAD=$D/ptyshim.so mono "${TELRINOR_EXE:-src/bin/Debug/net48/TelriNor.exe}"
