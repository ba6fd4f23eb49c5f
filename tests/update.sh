#!/bin/bash
cd "$(dirname "$0")/.." && dotnet build src -v q || exit 1
o=$PWD/src/bin/Debug/net48 t=$(mktemp -d) p=0 f=0
ok() { if eval "$1"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
mcs -out:$t/Renew.exe stubs/Renew.cs && echo new >$t/a.txt && echo old >$o/a.txt
cd $t && zip -q u.zip Renew.exe a.txt && echo junk >bad.zip
mkdir -p $o/upd && mv u.zip bad.zip $o/upd && cd $o && rm -f Renew.exe
xvfb-run -a mono RenewMe.exe upd u.zip >$t/log
for i in 1 2 3 4 5; do grep -q started $t/log && break; sleep 1; done
ok 'grep -q new a.txt'
ok 'grep -q "Renew started" $t/log'
timeout 5 xvfb-run -a mono RenewMe.exe upd bad.zip >$t/log2
ok '! grep -q started $t/log2'
echo "$p passed, $f failed"
[ $f = 0 ]
