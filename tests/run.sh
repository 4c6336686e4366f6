#!/usr/bin/env bash
# Plays the built game from a scratch folder with scripted input and checks all it prints.
cd "$(dirname "$0")/.." && dotnet build src -o src/bin -v q -nologo || exit 1
game=$PWD/src/bin/Game
cd "$(mktemp -d)"
pass=0 fail=0
check() {
	if [ "$(printf "$2\n" | "$game" $1)" = "$(printf "$3")" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1 $2"; fi
}
check startUp n '0s: loaded startUp\n0s: loaded MainMenu\n0s: sign in? (y/n)'
check MainMenu '1280 1300\n1000 1300' '0s: loaded MainMenu\n1s: loaded levelSelect'
check MainMenu '1500 1300' '0s: loaded MainMenu\n0.5s: opened market://details?id=YOUR_APP_PACKAGE_ID'
check MainMenu '100 100\nn\n100 100\ny\n100 100' '0s: loaded MainMenu\n0.5s: sign in? (y/n)\n1s: sign in? (y/n)\n1.5s: showed leaderboard'
check MainMenu 'y\n100 100' '0s: loaded MainMenu\n0s: sign in? (y/n)\n0.5s: showed leaderboard'
spawns=$(for t in $(seq 5 5 95); do printf '\\n%ss: spawned aiVehicle at (10, 0, 50)' $t; done)
check race 200 "0s: loaded race$spawns\n95s: destroyed spawnAIVehic"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
