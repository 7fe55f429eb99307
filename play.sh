#!/usr/bin/env bash
# Starts the game's server stand-in and the host together; type the host's commands (README) on the terminal.
set -e
cd "$(dirname "$0")"
dotnet build Game.slnx -v q -nologo
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll &
server=$!
trap 'kill $server' EXIT
sleep 1
dotnet stubs/Host/bin/Debug/net10.0/Host.dll "$@"
