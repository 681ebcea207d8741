#!/usr/bin/env bash
# 在只有回环网卡的网络命名空间里启动设备模拟器和 SLC1_N（工作目录 run/，config.json 来自 stubs/Simulator）。
# 模拟器在前台读命令：leak <通道> <值>、scan <1|2> <条码>、start <通道>、quit。
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/SLC1_N.csproj -v q -nologo
dotnet build stubs/Simulator -v q -nologo
mkdir -p run
# 结果文件放在 run/Storage：FilePath 用绝对路径（相对路径在 Mono 下与程序拼接的 "\\" 不相容）
[ -f run/config.json ] || sed "s|\"FilePath\": \"Storage\"|\"FilePath\": \"$PWD/run/Storage\"|" stubs/Simulator/config.json > run/config.json
exec unshare -n sh -c '
  ip link set lo up
  cd run
  (sleep 2; MONO_IOMAP=all mono ../src/bin/Debug/net48/SLC1_N.exe) &
  exec mono ../stubs/Simulator/bin/Debug/net48/DeviceSimulator.exe config.json'
