#!/bin/bash
# Builds, starts the service on the stand-in host, and checks the service and the client against it.
cd "$(dirname "$0")" && ./build.sh || exit 1
base=http://127.0.0.1:18080/Adventures/
mono bin/Host.exe http://127.0.0.1:18080/ > bin/host.log &
host=$!
for i in $(seq 30); do curl -s -o /dev/null ${base}Products/1 && break; sleep 1; done
passed=0 failed=0
check() {
    if [ $? = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}

first=$(curl -si ${base}Products/1 | tr -d '\r')
etag=$(sed -n 's/^ETag: //p' <<< "$first")
[[ $first == *"<Name>Zedojen 250 Gb HDD</Name>"*"<Version>${etag//\"}</Version>"* ]]; check "product 1 with its Version as ETag"
[[ $(curl -s -w %{http_code} -H "If-None-Match: $etag" ${base}Products/1) == 304 ]]; check "304 with no body for its ETag"
unknown=$(curl -si ${base}Products/9)
[[ $unknown == *'i:nil="true"'* && $unknown != *ETag* ]]; check "no product and no ETag for an unknown id"
[[ $(mono bin/Client.exe $base) == *"StatusCode : NotModified"*": $etag"* ]]; check "client's second answer NotModified with the ETag"

kill $host
echo "$passed passed, $failed failed"
[ $failed = 0 ]
