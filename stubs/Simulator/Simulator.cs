/*
 * Stand-in for the station's devices: four LL28 leak testers (Modbus TCP, port 502), the PLC
 * (Modbus TCP), two TCP barcode scanners and the UDP tester search on 127.0.0.255:9999. Listens on
 * loopback addresses only, read from config.json.
 * Usage: DeviceSimulator.exe [config.json]
 * Console commands: leak <ch> <value> | scan <1|2> <barcode> | start <ch> | quit
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace DeviceSimulator
{
    public class Simulator : IDisposable
    {
        public SimTester[] Testers;
        public SimPlc Plc;
        readonly Scanner[] scanners;
        Socket udp;

        public Simulator(string configPath)
        {
            var c = File.Exists(configPath) ? JObject.Parse(File.ReadAllText(configPath)) : new JObject();
            string S(string k, string d) { var v = (string)c[k]; return string.IsNullOrWhiteSpace(v) ? d : v.Trim(); }
            Testers = Enumerable.Range(1, 4).Select(i => new SimTester(i) { Ip = S($"ch{i}ipaddress", $"127.0.0.1{i}"), Port = 502 }).ToArray();
            Plc = new SimPlc(Testers) { Ip = S("PLC_IP", "127.0.0.20"), Port = int.Parse(S("PLC_Port", "502")) };
            scanners = new[] {
                new Scanner(S("Saoma_IP1", "127.0.0.21"), int.Parse(S("Saoma_Port1", "51111"))),
                new Scanner(S("Saoma_IP2", "127.0.0.22"), int.Parse(S("Saoma_Port2", "52222"))) };
        }

        public void Start()
        {
            foreach (var t in Testers) t.Start();
            Plc.Start();
            foreach (var s in scanners) s.Server.Start();
            udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            udp.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.255"), 9999));
            var u = udp;
            new Thread(() => UdpLoop(u)) { IsBackground = true }.Start();
        }

        void UdpLoop(Socket u)
        {
            var buf = new byte[1024];
            try
            {
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    u.ReceiveFrom(buf, ref from);
                    var reply = string.Join("\n", Testers.Select(t => $"{t.Channel}:{t.Ip}"));
                    u.SendTo(Encoding.ASCII.GetBytes(reply), from);
                }
            }
            catch (Exception) { } // socket closed by Dispose
        }

        public void QueueBarcode(int scanner, string code) => scanners[scanner - 1].Queue.Enqueue(code);

        public void Dispose()
        {
            foreach (var t in Testers) t.Stop();
            Plc.Stop();
            foreach (var s in scanners) s.Server.Stop();
            udp?.Close();
            udp = null;
        }

        public override string ToString() =>
            string.Join("\n", Testers.Select(t => $"LL28 CH{t.Channel}: {t.Ip}:{t.Port} (Modbus TCP)")
                .Concat(new[] { $"PLC: {Plc.Ip}:{Plc.Port} (Modbus TCP)" })
                .Concat(scanners.Select((s, i) => $"扫码枪{i + 1}: {s.Server.Ip}:{s.Server.Port} (TCP)"))
                .Concat(new[] { "UDP 搜索: 127.0.0.255:9999" }));

        static void Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            var sim = new Simulator(args.Length > 0 ? args[0] : "config.json");
            sim.Start();
            Console.WriteLine(sim);
            Console.WriteLine("命令: leak <ch> <value> | scan <1|2> <barcode> | start <ch> | quit");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var p = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (p.Length == 0) continue;
                    if (p[0] == "quit") { sim.Dispose(); return; }
                    else if (p[0] == "leak" && p.Length == 3)
                        sim.Testers[int.Parse(p[1]) - 1].Leak = float.Parse(p[2], CultureInfo.InvariantCulture);
                    else if (p[0] == "scan" && p.Length == 3) sim.QueueBarcode(int.Parse(p[1]), p[2].Trim());
                    else if (p[0] == "start" && p.Length == 2) sim.Testers[int.Parse(p[1]) - 1].StartTest();
                    else { Console.WriteLine("未知命令: " + line); continue; }
                    Console.WriteLine("OK");
                }
                catch (Exception ex) { Console.WriteLine("错误: " + ex.Message); }
            }
            Thread.Sleep(Timeout.Infinite); // stdin closed: keep serving until killed
        }
    }

    // A TCP barcode scanner: each "start" received sends the oldest queued barcode and CR LF.
    class Scanner
    {
        public readonly ConcurrentQueue<string> Queue = new ConcurrentQueue<string>();
        public readonly TcpServer Server;

        public Scanner(string ip, int port) => Server = new TcpServer(ip, port, Serve);

        void Serve(NetworkStream s)
        {
            var buf = new byte[256];
            string pending = "";
            int n;
            while ((n = s.Read(buf, 0, buf.Length)) > 0)
            {
                pending += Encoding.ASCII.GetString(buf, 0, n);
                int k;
                while ((k = pending.IndexOf("start", StringComparison.Ordinal)) >= 0)
                {
                    pending = pending.Substring(k + 5);
                    if (Queue.TryDequeue(out var code))
                    {
                        var b = Encoding.UTF8.GetBytes(code + "\r\n");
                        s.Write(b, 0, b.Length);
                    }
                }
                if (pending.Length > 4) pending = pending.Substring(pending.Length - 4);
            }
        }
    }

    // A loopback TCP listener that runs serve on its own thread for each client; Stop closes all.
    class TcpServer
    {
        public readonly string Ip;
        public readonly int Port;
        readonly Action<NetworkStream> serve;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        public TcpServer(string ip, int port, Action<NetworkStream> serve) { Ip = ip; Port = port; this.serve = serve; }

        public void Start()
        {
            var l = new TcpListener(IPAddress.Parse(Ip), Port);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            listener = l;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = l.AcceptTcpClient();
                        c.NoDelay = true;
                        lock (clients) clients.Add(c);
                        new Thread(() =>
                        {
                            try { using (c) serve(c.GetStream()); } catch (Exception) { }
                            lock (clients) clients.Remove(c);
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { } // listener stopped
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener?.Stop();
            listener = null;
            lock (clients) { foreach (var c in clients) { try { c.Client.Shutdown(SocketShutdown.Both); } catch (Exception) { } c.Close(); } clients.Clear(); }
        }
    }
}
