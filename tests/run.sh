#!/bin/bash
# Builds the program, serves a small site with it and checks the answers over HTTP.
cd "$(dirname "$0")/.." && dotnet build -v q || exit 1
d=bin/Debug/net48
mkdir -p $d/site/sub $d/site2
printf home >$d/site/index.html
printf aaa >$d/site/sub/a.txt
printf bbb >$d/site2/b.txt
MONO_IOMAP=all mono $d/DumbWeb.exe 8391 &
trap "kill $!" EXIT
pass=0
fail=0
check()
{
	r=$(curl -s --path-as-is --retry 30 --retry-connrefused -w ' %{http_code}' "http://localhost:8391$1")
	if [ "$r" = "$2" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $r"; fi
}
check / 'home 200'
check /sub/a.txt 'aaa 200'
check /missing.txt ' 404'
check /../site2/b.txt ' 404'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
