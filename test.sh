#!/usr/bin/env bash
# 安装缺少的工具（Debian: mono-complete, xvfb, gcc），构建全部项目并运行测试。
set -euo pipefail
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
command -v gcc >/dev/null || need="$need gcc"
command -v ip >/dev/null || need="$need iproute2"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build tests/SLC1_N.Tests -v q -nologo
# 测试在只有回环网卡的网络命名空间里运行：模拟器、仪器连接和 UDP 搜索都只到 127.0.0.x。
unshare -n sh -c 'ip link set lo up && MONO_IOMAP=all xvfb-run -a dotnet test tests/SLC1_N.Tests --no-build'
