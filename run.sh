#!/usr/bin/env bash
# Builds everything, starts the stand-in game server in the background and runs the game in the Unity player
# stand-in on this terminal (taps typed on standard input: click, type, open, screen, quit). The server started
# here stops when the game ends; a server already running on port 18080 is used and left running, so its
# accounts outlive a restart of the game.
set -e
cd "$(dirname "$0")"
dotnet build Game.slnx -v q -nologo
if ! curl -s -o /dev/null http://127.0.0.1:18080/config.json; then
  mono stubs/GameServer/bin/Debug/net48/GameServer.exe --http 18080 --tcp 18081 &
  server=$!
  trap 'kill $server 2>/dev/null' EXIT
  sleep 1
fi
GAME_HTTP_HOST=127.0.0.1:18080 mono stubs/UnityPlayer/bin/Debug/net48/UnityPlayer.exe
