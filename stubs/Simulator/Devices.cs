// Part of the device simulator (see Simulator.cs): the Modbus TCP server and the simulated
// LL28 testers and PLC behind it.
using System;
using System.Threading;

namespace DeviceSimulator
{
    // Coils and holding registers served over Modbus TCP (functions 1, 3, 5, 6, 15, 16).
    public abstract class ModbusDevice
    {
        protected readonly object Sync = new object();
        protected readonly int[] Regs;
        protected readonly bool[] Coils;
        internal string Ip;
        internal int Port;
        TcpServer server;

        protected ModbusDevice(int registers, int coils) { Regs = new int[registers]; Coils = new bool[coils]; }

        public int GetRegister(int address) { lock (Sync) return Regs[address]; }
        public bool GetCoil(int address) { lock (Sync) return Coils[address]; }

        protected virtual void CoilWritten(int address, bool value) { }
        protected virtual void RegisterWritten(int address, int value) { }

        internal void Start() { server = new TcpServer(Ip, Port, Serve); server.Start(); }
        internal virtual void Stop() => server?.Stop();

        void Serve(System.Net.Sockets.NetworkStream s)
        {
            while (true)
            {
                byte[] h = Read(s, 7);
                // The protocol identifier in bytes 2 and 3, which the Modbus standard requires to
                // be 0, is not checked and is echoed back.
                int len = h[4] << 8 | h[5];
                if (len < 2) return;
                byte[] r = Handle(Read(s, len - 1));
                var f = new byte[7 + r.Length];
                Array.Copy(h, f, 4);
                f[4] = (byte)((r.Length + 1) >> 8); f[5] = (byte)(r.Length + 1); f[6] = h[6];
                r.CopyTo(f, 7);
                s.Write(f, 0, f.Length);
            }
        }

        static byte[] Read(System.IO.Stream s, int n)
        {
            var b = new byte[n];
            for (int o = 0, k; o < n; o += k)
                if ((k = s.Read(b, o, n - o)) <= 0) throw new System.IO.EndOfStreamException();
            return b;
        }

        byte[] Handle(byte[] p)
        {
            byte fc = p[0];
            if (p.Length < 5) return new byte[] { (byte)(fc | 0x80), 3 };
            int a = p[1] << 8 | p[2], n = p[3] << 8 | p[4];
            int limit = fc == 1 || fc == 5 || fc == 15 ? Coils.Length : Regs.Length;
            int count = fc == 5 || fc == 6 ? 1 : n;
            if (fc != 1 && fc != 3 && fc != 5 && fc != 6 && fc != 15 && fc != 16) return new byte[] { (byte)(fc | 0x80), 1 };
            // The Modbus standard also answers exception 3 when a quantity passes its function's
            // limit: 2000 coils or 125 registers for a read, 1968 coils or 123 registers for a
            // write. This stub checks only that the range fits the table.
            if (count < 1 || a + count > limit) return new byte[] { (byte)(fc | 0x80), 2 };
            lock (Sync)
            {
                switch (fc)
                {
                    case 1:
                        var c = new byte[2 + (n + 7) / 8];
                        c[0] = 1; c[1] = (byte)((n + 7) / 8);
                        for (int i = 0; i < n; i++) if (Coils[a + i]) c[2 + i / 8] |= (byte)(1 << (i % 8));
                        return c;
                    case 3:
                        var r = new byte[2 + 2 * n];
                        r[0] = 3; r[1] = (byte)(2 * n);
                        for (int i = 0; i < n; i++) { r[2 + 2 * i] = (byte)(Regs[a + i] >> 8); r[3 + 2 * i] = (byte)Regs[a + i]; }
                        return r;
                    // The standard accepts only 0xFF00 and 0x0000 here and answers exception 3 to
                    // any other value; this stub turns the coil off for every value but 0xFF00.
                    case 5: Coils[a] = n == 0xFF00; CoilWritten(a, n == 0xFF00); break;
                    case 6: Regs[a] = n; RegisterWritten(a, n); break;
                    case 15:
                        // Unlike the standard, the byte count in p[5] is not checked against the
                        // quantity; a request too short for it throws, which ends the connection.
                        for (int i = 0; i < n; i++) { bool v = (p[6 + i / 8] >> (i % 8) & 1) != 0; Coils[a + i] = v; CoilWritten(a + i, v); }
                        break;
                    case 16:
                        for (int i = 0; i < n; i++) { int v = p[6 + 2 * i] << 8 | p[7 + 2 * i]; Regs[a + i] = v; RegisterWritten(a + i, v); }
                        break;
                }
                var echo = new byte[5];
                Array.Copy(p, echo, 5);
                return echo;
            }
        }
    }

    // An LL28 tester: registers 0..1199, coils 0..15; floats are two registers, low word first.
    public class SimTester : ModbusDevice
    {
        public readonly int Channel;
        public float Leak { get; set; } = 5;
        volatile int generation; // bumped to cancel the running test

        public SimTester(int channel) : base(1200, 16)
        {
            Channel = channel;
            Regs[1006] = Regs[1007] = Regs[1008] = Regs[1009] = 5;
            SetFloat(1013, 300); SetFloat(1015, 100); SetFloat(1021, 10); SetFloat(1023, 0);
        }

        public float GetFloat(int address)
        {
            lock (Sync) return BitConverter.ToSingle(BitConverter.GetBytes(Regs[address] | Regs[address + 1] << 16), 0);
        }

        void SetFloat(int address, float v)
        {
            int b = BitConverter.ToInt32(BitConverter.GetBytes(v), 0);
            lock (Sync) { Regs[address] = b & 0xFFFF; Regs[address + 1] = (b >> 16) & 0xFFFF; }
        }

        protected override void CoilWritten(int address, bool value)
        {
            if (!value) return;
            if (address == 0) StartTest();
            if (address == 1)
            {
                generation++;
                Regs[1041] = 0; Regs[1034] = 0; Coils[2] = false; Coils[1] = false;
                Console.WriteLine($"CH{Channel} 复位");
            }
        }

        internal override void Stop() { lock (Sync) generation++; base.Stop(); }

        // Runs ready, fill, balance, test and exhaust on a thread unless a test is running.
        internal void StartTest()
        {
            int g;
            lock (Sync)
            {
                if (Coils[2]) { Coils[0] = false; return; }
                g = ++generation;
                Coils[2] = true; Regs[1041] = 0; Regs[1034] = 1;
                SetFloat(1035, 0); SetFloat(1038, 0); SetFloat(1048, 0); SetFloat(1057, 0);
            }
            Console.WriteLine($"CH{Channel} 开始测试");
            new Thread(() => Run(g)) { IsBackground = true }.Start();
        }

        void Run(int g)
        {
            float p = (GetFloat(1013) + GetFloat(1015)) / 2, leak = Leak;
            if (!Phase(g, 1, 200)) return;
            lock (Sync) Coils[0] = false;
            SetFloat(1048, p);
            if (!Phase(g, 2, 1006)) return;
            SetFloat(1035, leak);
            if (!Phase(g, 3, 1007)) return;
            SetFloat(1057, p); SetFloat(1038, leak);
            if (!Phase(g, 4, 1008)) return;
            SetFloat(1048, 0);
            if (!Phase(g, 5, 1009)) return;
            lock (Sync)
            {
                if (g != generation) return;
                bool ok = GetFloat(1023) <= leak && leak <= GetFloat(1021);
                Regs[1041] = ok ? 1 : 2; Regs[1034] = 0; Coils[2] = false;
                Console.WriteLine($"CH{Channel} 测试结束 泄漏 {leak} {(ok ? "OK" : "NG")}");
            }
        }

        // Sets status; waits the time register (tenths of s, at least 300 ms), or ms itself for the ready phase.
        bool Phase(int g, int status, int time)
        {
            int ms;
            lock (Sync)
            {
                if (g != generation) return false;
                Regs[1034] = status;
                ms = status == 1 ? time : Math.Max(300, Regs[time] * 100);
            }
            for (var end = DateTime.UtcNow.AddMilliseconds(ms); DateTime.UtcNow < end; Thread.Sleep(20))
                if (g != generation) return false;
            return g == generation;
        }
    }

    // The PLC: coils and registers 0..2047; registers 10..13 set to 10 start tester 1..4.
    public class SimPlc : ModbusDevice
    {
        readonly SimTester[] testers;

        public SimPlc(SimTester[] testers) : base(2048, 2048) => this.testers = testers;

        protected override void CoilWritten(int address, bool value) => Console.WriteLine($"PLC 线圈 {address} = {value}");

        protected override void RegisterWritten(int address, int value)
        {
            Console.WriteLine($"PLC 寄存器 {address} = {value}");
            if (address >= 10 && address <= 13 && value == 10) testers[address - 10].StartTest();
        }
    }
}
