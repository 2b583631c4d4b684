#!/bin/bash
# Starts the site with start.sh and drives each page as two visitors with curl.
cd "$(dirname "$0")"
B=http://127.0.0.1:8080 T=$(mktemp -d) pass=0 fail=0
bash start.sh > "$T/site.log" 2>&1 & site=$!
trap 'kill $site; wait $site; rm -rf "$T"' EXIT
for i in $(seq 60); do curl -sf -o /dev/null $B/index.aspx && break; sleep 1; done
get() { curl -s -b "$T/$1" -c "$T/$1" "$B/$2" > "$T/$1.html"; }
# Posts page $2 back as visitor $1 with the hidden fields of the page it last got, plus fields $3...
post() {
  local j=$1 p=$2 f v a=(); shift 2
  for f in __VIEWSTATE __EVENTVALIDATION; do
    v=$(sed -n "s/.*id=\"$f\" value=\"\([^\"]*\)\".*/\1/p" "$T/$j.html")
    a+=(--data-urlencode "$f=$v")
  done
  for f; do a+=(--data-urlencode "$f"); done
  curl -s -b "$T/$j" -c "$T/$j" -w '%{redirect_url}' "${a[@]}" "$B/$p" > "$T/$j.html"
}
# Checks that what visitor $1 last got matches $2.
check() { if grep -qz -- "$2" "$T/$1.html"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAILED: $2"; fi; }
enter() { get "$1" index.aspx; post "$1" index.aspx TextBox1="$1" Button1=x; get "$1" chat.aspx; }

enter alice; check alice '欢迎alice进入聊天室.*您是第1位访客！'
enter bob; check bob '欢迎bob进入聊天室.*您是第2位访客！'
get alice chat.aspx; check alice '您是第1位访客！'
get guest showchat.aspx; check guest '<span id="Label1"></span><div id="pan">[[:space:]]*</div>'
post alice chat.aspx TextBox1='1 < 2 & 3' Button3=x; check alice '<input type="text" name="TextBox1"'
post bob chat.aspx TextBox1=hi Button3=x
get guest showchat.aspx; check guest '当前在线人数：2.*alice在[0-9:]*说：1 &lt; 2 &amp; 3<br/>bob在'
post bob chat.aspx Button4=x; check bob 'index.aspx$'
get guest showchat.aspx; check guest '当前在线人数：1'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
