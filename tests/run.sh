#!/usr/bin/env bash
# Tests Site2's jobs over HTTP with curl, through the pages as start.sh serves them.
cd "$(dirname "$0")/.."
DATA=src/Site2/Data/Test.txt
SAVED=$(mktemp)
cp "$DATA" "$SAVED"
LOG=$(mktemp)
SERVER=
passed=0
failed=0
trap 'cp "$SAVED" "$DATA"; kill $SERVER 2>/dev/null; wait; rm -f "$SAVED" "$LOG"' EXIT

serve()   # stops the last server, starts a fresh one on port $1 and waits until it answers
{
    [ -n "$SERVER" ] && kill $SERVER && wait $SERVER
    ./start.sh "$1" > "$LOG" 2>&1 &
    SERVER=$!
    URL=http://127.0.0.1:$1
    for i in $(seq 180); do
        [ "$(curl -s -o /dev/null -w '%{http_code}' "$URL/none")" = 404 ] && return
        kill -0 $SERVER 2>/dev/null || break
        sleep 1
    done
    cat "$LOG"
    echo "the server on port $1 did not start"
    exit 1
}

expect()   # expect NAME PAGE TEXT...: passes when the page holds every text
{
    local name=$1 page=$2 text
    shift 2
    for text in "$@"; do
        if ! grep -qF -- "$text" <<< "$page"; then
            echo "FAIL: $name: '$text' not found"
            failed=$((failed + 1))
            return
        fi
    done
    echo "ok: $name"
    passed=$((passed + 1))
}

contents=$(cat "$DATA")
serve 18080
expect "Default.aspx misses on a fresh server" "$(curl -s "$URL/Default.aspx")" \
    'id="divCacheMiss"' 'id="lblWebFarm">Site2<' "$contents"
expect "Default.aspx then hits" "$(curl -s "$URL/Default.aspx")" \
    'id="divCacheHit"' "$contents" 'Retrieved following data in <b>'

changed="Changed at $(date +%s%N)"
echo "$changed" > "$DATA"
sleep 5
expect "a changed data file is added back by the removal callback" "$(curl -s "$URL/Default.aspx")" \
    'id="divCacheHit"' "$changed"

rm "$DATA"   # as while an editor saves it: the callback can't read it
sleep 3
echo "$contents" > "$DATA"
sleep 2
curl -s "$URL/Default.aspx" > /dev/null
changed="Changed again at $(date +%s%N)"
echo "$changed" > "$DATA"
sleep 5
expect "a data file that can't be read leaves the key unlocked" "$(curl -s "$URL/Default.aspx")" \
    'id="divCacheHit"' "$changed"

serve 18090
expect "ViewPerformance.aspx misses on a fresh server" "$(curl -s "$URL/ViewPerformance.aspx")" 'id="divCacheMiss"'
expect "ViewPerformance.aspx then times its reads" "$(curl -s "$URL/ViewPerformance.aspx")" \
    'id="divCacheHit"' '<b>Single time</b>' '<b>100 times</b>' '<b>1000 times</b>'

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
