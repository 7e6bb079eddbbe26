#!/usr/bin/env bash
# Sestaví oba programy, spustí je v nových dočasných složkách a ověří jejich výstup a soubory.
set -u
export LANG=C.UTF-8
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/001_InnnerExcep" -nologo -v q || exit 1
dotnet build "$root/002_TraceDemo" -nologo -v q || exit 1
innner="$root/001_InnnerExcep/bin/Debug/net48/InnnerExcep.exe"
trace="$root/002_TraceDemo/bin/Debug/net48/TraceDemo.exe"

tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
passed=0
failed=0

# check POPIS PŘÍKAZ...: spustí příkaz a započítá výsledek
check()
{
    local name=$1
    shift
    if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "SELHALO: $name"; fi
}

# has TEXT ŘETĚZEC: obsahuje text daný řetězec?
has()
{
    grep -qF -- "$2" <<< "$1"
}

# run PROGRAM VSTUP: spustí program ve složce $dir se vstupem na standardním vstupu
run()
{
    (cd "$dir" && printf "$2" | mono "$1")
}

dir=$(mktemp -d -p "$tmp")
out=$(run "$innner" '7\n2\n')
check "podíl 7 / 2" has "$out" "Celočíselný podíl 7 / 2 je 3"

dir=$(mktemp -d -p "$tmp")
out=$(run "$innner" 'abc\n')
check "chybějící Log.txt je hlášen" has "$out" "Současná výjimka: Soubor Log.txt neexistuje"
check "vnitřní výjimka je původní chyba" has "$out" "InnerException  : Input string was not in a correct format."

dir=$(mktemp -d -p "$tmp")
printf 'stará zpráva\ndalší řádek\n' > "$dir/Log.txt"
out=$(run "$innner" '5\n0\n')
check "Log.txt přepsán zprávou chyby" [ "$(cat "$dir/Log.txt")" = "Attempted to divide by zero." ]
check "s Log.txt se nic dalšího nevypíše" [ "$out" = "Zadej první číslo: Zadej druhé číslo: " ]

dir=$(mktemp -d -p "$tmp")
out=$(run "$trace" '')
check "11 řádků výsledků" [ "$(grep -c '^f(' <<< "$out")" = 11 ]
check "f(0) je nekonečno" grep -qxF "f(0.00) = Infinity" <<< "$out"
check "Trace.txt zapisuje selhání Assert" grep -qF "Fail: " "$dir/Trace.txt"
check "výsledek odsazen pod voláním" has "$(grep -A1 -xF "    Vstupuji do funkce func" "$dir/Trace.txt")" "        Výsledek je -0.2 - záporné číslo"
check "Trace.txt končí odchodem z Main" [ "$(tail -n 1 "$dir/Trace.txt")" = "Opouštím funkci Main" ]

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
