/*
 * LL28 泄漏测试仪客户端（Modbus TCP，端口 502），四个通道各用一个实例。Start() 开一个后台线程，
 * 不断把寄存器 1000-1067 读进 ArrRegister（下标 = 地址 - 1000）、线圈 0-7 读进 ArrCoil；
 * 读通时 isRunning 为 true，链接断了为 false（重连由 Form1 的 timer_yiqiRun 负责）。
 */
using System;
using System.Threading;
using EasyModbus;
using SLC1_N;

namespace LL28METER
{
    public class LL28Client : IDisposable
    {
        private const int FirstRegister = (int)_28Addr.ParameterNumber;
        /// <summary>
        /// Counts both end addresses, so the whole block arrives in one read; the documented range
        /// 1000-1067 gives 68 registers.
        /// </summary>
        private const int RegisterCount = (int)_28Addr.RecordLeakageUnit4 - FirstRegister + 1;
        private readonly ModbusClient client = new ModbusClient();
        private CancellationTokenSource pollCts;

        public string IP { get; private set; }
        public bool isRunning { get; private set; }
        /// <summary>
        /// Both arrays are created once and overwritten in place by Poll, so a caller holding
        /// either reference keeps seeing fresh values.
        /// </summary>
        public int[] ArrRegister { get; } = new int[RegisterCount];
        public bool[] ArrCoil { get; } = new bool[8];

        public void Connect(string ip)
        {
            // The address is stored before connecting, so later write-error logs can name the
            // instrument even when this connect fails; the failure is logged, not thrown.
            IP = ip;
            try
            {
                client.Connect(ip, 502);
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Warning($"仪器{ip}连接失败: {ex.Message}");
            }
        }

        public void Disconnect()
        {
            if (client.Connected) client.Disconnect();
            isRunning = false;
        }

        public void Start()
        {
            // A second Start while polling returns here, so each instance runs at most one poll
            // thread; Stop clears the field to allow a restart.
            if (pollCts != null) return;
            CancellationTokenSource cts = pollCts = new CancellationTokenSource();
            new Thread(() => Poll(cts.Token)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            pollCts?.Cancel();
            pollCts = null;
            isRunning = false;
        }

        private void Poll(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    // Both reads finish before either array is touched, so a failed read keeps the
                    // previous snapshot whole.
                    int[] registers = client.ReadHoldingRegisters(FirstRegister, RegisterCount);
                    bool[] coils = client.ReadCoils(0, ArrCoil.Length);
                    Array.Copy(registers, ArrRegister, RegisterCount);
                    Array.Copy(coils, ArrCoil, ArrCoil.Length);
                    // Rechecking the token stops a Stop that arrives mid-read from being
                    // overwritten with true.
                    isRunning = !token.IsCancellationRequested;
                }
                catch (Exception)
                {
                    isRunning = false;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>两个寄存器里的浮点数，低字在前（与 Electricity.Fun_SplitBytes 写入的顺序相同）</summary>
        private float GetFloat(int index)
        {
            // The low register is masked to 16 bits so a word read as a negative int cannot spill
            // into the high half; for example 0x0000 and 0x3F80 combine to 0x3F800000, which is
            // 1.0f.
            int bits = (ArrRegister[index] & 0xFFFF) | (ArrRegister[index + 1] << 16);
            return BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
        }

        public string readFloat(int index) => GetFloat(index).ToString();

        public string readFloatF2(int index) => GetFloat(index).ToString("F2");

        public void writeCoil(string address, bool value)
        {
            try
            {
                client.WriteSingleCoil(Convert.ToInt32(address), value);
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error($"仪器{IP}写线圈{address}失败: {ex.Message}");
            }
        }

        public void writeRegisters(int address, int[] values)
        {
            try
            {
                client.WriteMultipleRegisters(address, values);
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error($"仪器{IP}写寄存器{address}失败: {ex.Message}");
            }
        }

        /// <summary>
        /// Polling is stopped before the connection is closed.
        /// </summary>
        public void Dispose()
        {
            Stop();
            Disconnect();
        }
    }
}
