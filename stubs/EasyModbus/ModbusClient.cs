// Stand-in: replaces the EasyModbus library. A Modbus master over TCP or RTU (serial) with only the
// members this project calls. Exception replies throw; a lost link throws and clears Connected.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace EasyModbus
{
    public class ModbusClient
    {
        readonly object sync = new object();
        TcpClient tcp;
        NetworkStream stream;
        System.IO.Ports.SerialPort serial;
        ushort transaction;
        /// <summary>
        /// Every request goes to unit 1, and every connect, read and write waits at most 1000 ms.
        /// EasyModbus lets the caller set both through its UnitIdentifier and ConnectionTimeout
        /// properties.
        /// </summary>
        const byte UnitIdentifier = 1;
        const int ConnectionTimeout = 1000;

        public string IPAddress { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 502;
        public bool Connected { get; private set; }
        public string SerialPort { get; set; }
        public int Baudrate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.Even;
        public StopBits StopBits { get; set; } = StopBits.One;

        public void Connect(string ip, int port) { IPAddress = ip; Port = port; Connect(); }

        public void Connect()
        {
            lock (sync)
            {
                Close();
                if (!string.IsNullOrEmpty(SerialPort))
                {
                    serial = new System.IO.Ports.SerialPort(SerialPort, Baudrate, Parity, 8, StopBits)
                    { ReadTimeout = ConnectionTimeout, WriteTimeout = ConnectionTimeout };
                    try { serial.Open(); } catch { Close(); throw; }
                }
                else
                {
                    tcp = new TcpClient();
                    try
                    {
                        var ar = tcp.BeginConnect(IPAddress, Port, null, null);
                        if (!ar.AsyncWaitHandle.WaitOne(ConnectionTimeout))
                            throw new TimeoutException($"connection to {IPAddress}:{Port} timed out");
                        tcp.EndConnect(ar);
                        stream = tcp.GetStream();
                        stream.ReadTimeout = stream.WriteTimeout = ConnectionTimeout;
                    }
                    catch { Close(); throw; }
                }
                Connected = true;
            }
        }

        public void Disconnect() { lock (sync) Close(); }

        void Close()
        {
            Connected = false;
            try { stream?.Close(); tcp?.Close(); serial?.Close(); } catch { }
            stream = null; tcp = null; serial = null;
        }

        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            byte[] r = Request(Pdu(3, startingAddress, quantity));
            var v = new int[quantity];
            for (int i = 0; i < quantity; i++) v[i] = r[2 + 2 * i] << 8 | r[3 + 2 * i];
            return v;
        }

        public bool[] ReadCoils(int startingAddress, int quantity)
        {
            byte[] r = Request(Pdu(1, startingAddress, quantity));
            var v = new bool[quantity];
            for (int i = 0; i < quantity; i++) v[i] = (r[2 + i / 8] >> (i % 8) & 1) != 0;
            return v;
        }

        public void WriteSingleCoil(int address, bool value) => Request(Pdu(5, address, value ? 0xFF00 : 0));

        public void WriteSingleRegister(int address, int value) => Request(Pdu(6, address, value));

        public void WriteMultipleRegisters(int startingAddress, int[] values)
        {
            var p = new byte[6 + 2 * values.Length];
            Array.Copy(Pdu(16, startingAddress, values.Length), p, 5);
            p[5] = (byte)(2 * values.Length);
            for (int i = 0; i < values.Length; i++) { p[6 + 2 * i] = (byte)(values[i] >> 8); p[7 + 2 * i] = (byte)values[i]; }
            Request(p);
        }

        static byte[] Pdu(byte function, int a, int b) =>
            new[] { function, (byte)(a >> 8), (byte)a, (byte)(b >> 8), (byte)b };

        // Sends one request PDU and returns the reply PDU (function code first), one at a time.
        byte[] Request(byte[] pdu)
        {
            byte[] r;
            lock (sync)
            {
                if (!Connected) throw new InvalidOperationException("Modbus client is not connected");
                try { r = serial != null ? RtuExchange(pdu) : TcpExchange(pdu); }
                catch { Close(); throw; }
            }
            // An exception reply throws InvalidOperationException here, whereas EasyModbus throws
            // its own exception types from EasyModbus.Exceptions.
            if ((r[0] & 0x80) != 0) throw new InvalidOperationException($"Modbus exception code {r[1]} for function {pdu[0]}");
            if (r[0] != pdu[0]) throw new IOException("Modbus reply has the wrong function code");
            return r;
        }

        byte[] TcpExchange(byte[] pdu)
        {
            ushort id = ++transaction;
            var f = new byte[7 + pdu.Length];
            f[0] = (byte)(id >> 8); f[1] = (byte)id;
            f[4] = (byte)((pdu.Length + 1) >> 8); f[5] = (byte)(pdu.Length + 1); f[6] = UnitIdentifier;
            pdu.CopyTo(f, 7);
            stream.Write(f, 0, f.Length);
            byte[] h = ReadExact(7);
            int len = h[4] << 8 | h[5];
            if ((h[0] << 8 | h[1]) != id || len < 2) throw new IOException("bad Modbus TCP reply header");
            return ReadExact(len - 1);
        }

        byte[] RtuExchange(byte[] pdu)
        {
            var f = new byte[pdu.Length + 3];
            f[0] = UnitIdentifier;
            pdu.CopyTo(f, 1);
            ushort c = Crc(f, f.Length - 2);
            f[f.Length - 2] = (byte)c; f[f.Length - 1] = (byte)(c >> 8);
            serial.DiscardInBuffer();
            serial.Write(f, 0, f.Length);
            byte[] h = ReadExact(3); // unit, function, exception code or byte count or address high
            int rest = (h[1] & 0x80) != 0 ? 2 : h[1] == 1 || h[1] == 3 ? h[2] + 2 : 5;
            var all = new byte[3 + rest];
            h.CopyTo(all, 0);
            ReadExact(rest).CopyTo(all, 3);
            c = Crc(all, all.Length - 2);
            if (all[all.Length - 2] != (byte)c || all[all.Length - 1] != (byte)(c >> 8)) throw new IOException("Modbus RTU CRC error");
            var r = new byte[all.Length - 3];
            Array.Copy(all, 1, r, 0, r.Length);
            return r;
        }

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            for (int o = 0; o < n;)
            {
                int k = serial != null ? serial.Read(b, o, n - o) : stream.Read(b, o, n - o);
                if (k <= 0) throw new IOException("Modbus connection closed");
                o += k;
            }
            return b;
        }

        static ushort Crc(byte[] d, int n)
        {
            ushort c = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                c ^= d[i];
                for (int j = 0; j < 8; j++) c = (ushort)((c & 1) != 0 ? c >> 1 ^ 0xA001 : c >> 1);
            }
            return c;
        }
    }
}
