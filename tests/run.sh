#!/usr/bin/env bash
# Builds the program once, runs it in a temporary folder on the fixture below and checks each task's lines.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
if ! dotnet build "$root/src/forgalom.csproj" -o "$work/bin" -nologo -v q >"$work/build.log" 2>&1; then
    cat "$work/build.log"; echo "0 passed, 1 failed"; exit 1
fi
export LC_ALL=C.UTF-8 LANG=C.UTF-8
# 11 vehicles: hours 1 and 3 empty, vehicles 2 and 5 equally fast, vehicle 3 (F) held up behind vehicle 2.
cat >"$work/forgalom.txt" <<'DATA'
11
0 0 10 100 A
0 59 0 50 F
0 59 10 25 F
2 0 0 80 A
2 10 0 50 A
2 30 0 200 F
2 45 5 60 A
4 0 0 30 F
4 1 0 45 A
4 1 7 90 A
5 0 0 70 F
DATA
run() { (cd "$work" && echo "$1" | dotnet bin/forgalom.dll 2>&1); }
passed=0; failed=0
check() {
    if [ "$2" == "$3" ]; then passed=$((passed + 1)); echo "ok - $1"
    else failed=$((failed + 1)); echo "FAIL - $1"; diff <(echo "$2") <(echo "$3"); fi
}
first=$(run 1)
last=$(run 11)
tab=$'\t'
check "task 2: direction of vehicle 1 and of the last vehicle" \
"2. feladat: Adja meg a jármű sorszámát! A 1. autó Felső város felé haladt.
2. feladat: Adja meg a jármű sorszámát! A 11. autó Alsó város felé haladt." \
"$(grep '^2\. feladat' <<<"$first"; grep '^2\. feladat' <<<"$last")"
check "task 3: gap of the last two A vehicles" \
"Az utolsó két autó 7 mp különbséggel érte el az útszakasz kezdetét." \
"$(sed -n '/^3\. feladat/{n;p}' <<<"$last")"
check "task 4: vehicles per hour from each end, empty hours absent" \
"${tab}00-01 között${tab}1 jármű Alsó,${tab}2 jármű Felső városból jött.
${tab}02-03 között${tab}3 jármű Alsó,${tab}1 jármű Felső városból jött.
${tab}04-05 között${tab}2 jármű Alsó,${tab}1 jármű Felső városból jött.
${tab}05-06 között${tab}0 jármű Alsó,${tab}1 jármű Felső városból jött." \
"$(sed -n '/^4\. feladat/,/^5\. feladat/{//!p}' <<<"$last")"
check "task 5: ten fastest, ties in file order, the slowest cut" \
"${tab}00:59:10${tab}Felső${tab}40.0
${tab}04:00:00${tab}Felső${tab}33.3
${tab}04:01:00${tab}Alsó${tab}22.2
${tab}00:59:00${tab}Felső${tab}20.0
${tab}02:10:00${tab}Alsó${tab}20.0
${tab}02:45:05${tab}Alsó${tab}16.7
${tab}05:00:00${tab}Felső${tab}14.3
${tab}02:00:00${tab}Alsó${tab}12.5
${tab}04:01:07${tab}Alsó${tab}11.1
${tab}00:00:10${tab}Alsó${tab}10.0" \
"$(sed -n '/^5\. feladat/,/^6\. feladat/{//!p}' <<<"$last")"
check "task 6: also.txt exit times, none overtaking" \
"00 59 50
00 59 50
02 33 20
04 00 30
05 01 10" \
"$(cat "$work/also.txt")"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
