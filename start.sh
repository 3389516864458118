#!/usr/bin/env bash
# 启动平台服务器替身,再启动 NordeLor;没有显示器时在 Xvfb 中运行
set -e
cd "$(dirname "$0")"
dotnet build NordeLor.sln -v q
(cd stubs/Server/bin/Debug && exec mono StandInServer.exe) &
server=$!
trap 'kill $server' EXIT
sleep 2
cd 004_Source/bin/Debug
if [ -n "$DISPLAY" ]; then
  MONO_IOMAP=all mono NordeLor.exe
else
  MONO_IOMAP=all xvfb-run -a mono NordeLor.exe
fi
