/*
 * Shows and controls the network links of four instrument channels whose client objects live on
 * the main form Form1.f1, and finds their addresses by UDP broadcast. A 500 ms UI timer copies
 * each client's running state and the four per-channel address fields into labels. The reconnect
 * handlers reconnect to the address the label shows (the address in use when a search got no reply
 * for that channel), save it to config.json and copy it back to Form1.f1. A search click opens a
 * broadcast socket, sends one datagram to port 9999 and starts a background listener. The
 * listener appends every reply to a text buffer and re-parses the whole buffer into the address
 * fields, which are its only link to the UI because it never touches controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_NetworkSet : Form
    {
        // 启用UDP广播搜索功能，搜索四台仪器的ip（点击搜索后，发送搜索自定义数据包，根据返回数据包中的通道号和ip字段，准确获取各台仪器的ip）。
        private Socket udpsock = null;
        private Thread UDPlisten;//创建UDP监听线程
        /// <summary>
        /// Per-channel addresses shown by the timer: seeded from the clients on load, cleared when
        /// a new search starts, and rewritten together by the listener thread on every reply.
        /// </summary>
        private string ch1ipaddress = null;
        private string ch2ipaddress = null;
        private string ch3ipaddress = null;
        private string ch4ipaddress = null;
        /// <summary>
        /// All replies received since the last search reset, one per line, re-parsed as a whole
        /// each time a datagram arrives.
        /// </summary>
        private string UDP_recvdata = "";
        /// <summary>
        /// True while a broadcast socket and its listener are active; the listener clears it when
        /// it exits, so the next search builds a fresh socket.
        /// </summary>
        private bool isUDPRunning = false;
        /****************** 仪器网络设置窗口 *******************/
        public Form_NetworkSet()
        {
            InitializeComponent();
        }
        /******************F2----设置 ---- F2_设置界面 ---- 通讯设置 ***************************/

        private void ConfigTCP_Load(object sender, EventArgs e)
        {
            // Seed the shown addresses from the live clients so the window opens with the
            // addresses in use; CH3 and CH4 use ?. so a missing client leaves the field null.
            ch1ipaddress = Form1.f1.LL28CH1client.IP; //连接成功界面的连接状态以TCP客户端类的连接状态为准，故需要在此处赋值IP
            ch2ipaddress = Form1.f1.LL28CH2client.IP; //连接成功界面的连接状态以TCP客户端类的连接状态为准，故需要在此处赋值IP
            ch3ipaddress = Form1.f1.LL28CH3client?.IP;
            ch4ipaddress = Form1.f1.LL28CH4client?.IP;
            // Polling starts only after the fields are set, so the first tick already shows the
            // clients' addresses.
            ReadConn.Interval = 500;//500ms 定时读连接状态
            ReadConn.Start();//启动连接状态定时器
        }
        /******** IP地址和端口号的管理***********/
        private void ReadConn_Tick(object sender, EventArgs e)
        {
            //判断服务器和仪器是否连接成功
            //服务器1
            if (Form1.f1.LL28CH1client != null && Form1.f1.LL28CH1client.isRunning)
            {
                //显示连接成功
                lb_CH1Communication_status.Text = "OK";
                lb_CH1Communication_status.ForeColor = Color.Green;
            }
            else
            {//显示连接失败
                lb_CH1Communication_status.Text = "NG";
                lb_CH1Communication_status.ForeColor = Color.Red;
            }
            // The IP label is rewritten from the field on every tick, so an address parsed by the
            // listener appears within 500 ms and becomes the value a reconnect will use.
            lb_CH1IP.Text = ch1ipaddress;//显示IP地址 //

            if (Form1.f1.LL28CH2client != null && Form1.f1.LL28CH2client.isRunning)
            {
                //显示服务器2连接成功
                lb_CH2Communication_status.Text = "OK";
                lb_CH2Communication_status.ForeColor = Color.Green;
            }
            else
            {//显示连接失败
                lb_CH2Communication_status.Text = "NG";
                lb_CH2Communication_status.ForeColor = Color.Red;
            }
            lb_CH2IP.Text = ch2ipaddress;//显示IP地址 //
            if (Form1.f1.LL28CH3client != null && Form1.f1.LL28CH3client.isRunning)
            {
                //显示服务器3连接成功
                lb_CH3Communication_status.Text = "OK";
                lb_CH3Communication_status.ForeColor = Color.Green;
            }
            else
            {//显示连接失败
                lb_CH3Communication_status.Text = "NG";
                lb_CH3Communication_status.ForeColor = Color.Red;
            }
            lb_CH3IP.Text = ch3ipaddress;//显示IP地址 //
            if (Form1.f1.LL28CH4client != null && Form1.f1.LL28CH4client.isRunning)
            {
                //显示服务器4连接成功
                lb_CH4Communication_status.Text = "OK";
                lb_CH4Communication_status.ForeColor = Color.Green;
            }
            else
            {//显示连接失败
                lb_CH4Communication_status.Text = "NG";
                lb_CH4Communication_status.ForeColor = Color.Red;
            }
            lb_CH4IP.Text = ch4ipaddress;//显示IP地址 //
            lb_ComputerIP.Text = Form1.f1.localipaddress;//显示本机IP地址
        }
        //【F2】服务器断开按钮的响应
        //服务器重连
        private void CH1TCPReCon_Click(object sender, EventArgs e)
        {
            bt_CH1TCPReconnect.Enabled = false;//禁用连接服务器按钮，防止误操作
            if (lb_CH1IP.Text == "") lb_CH1IP.Text = Form1.f1.ch1ipaddress;//搜索时该通道没有回复：用正在使用的地址

            //先断开服务器连接，重新建立服务器连接
            Form1.f1.LL28CH1client?.Stop();
            // Order is Stop, Disconnect, Connect to the label's address, Start; the label holds
            // the last value copied from ch1ipaddress, so after a search this is the discovered
            // address, or the address in use if this channel did not reply.
            Form1.f1.LL28CH1client?.Disconnect();
            Form1.f1.LL28CH1client?.Connect(lb_CH1IP.Text);
            Form1.f1.LL28CH1client?.Start();
            //写入配置文件服务器1IP地址//
            JsonConfig json = new JsonConfig("config.json");
            // Saved under the key ch1ipaddress and pushed to Form1.f1 so the main form and the
            // settings file hold the same address; channels 2 to 4 repeat these steps.
            json.SetValue("ch1ipaddress", lb_CH1IP.Text);//JSON中的字符串，可以字母开头
            bt_CH1TCPReconnect.Enabled = true;//使能连接服务器按钮
            ///更新IP地址到Form1窗口
            Form1.f1.ch1ipaddress = lb_CH1IP.Text;
        }
        //服务器断开
        private void CH1TCPBreak_Click(object sender, EventArgs e)
        {
            // Only Disconnect is called here, whereas the reconnect handler calls Stop before it.
            Form1.f1.LL28CH1client?.Disconnect();
        }

        private void CH2TCPReCon_Click(object sender, EventArgs e)
        {
            if (lb_CH2IP.Text == "") lb_CH2IP.Text = Form1.f1.ch2ipaddress;//搜索时该通道没有回复：用正在使用的地址
            //先断开服务器连接，重新建立服务器连接
            Form1.f1.LL28CH2client?.Stop();
            Form1.f1.LL28CH2client?.Disconnect();
            Form1.f1.LL28CH2client?.Connect(lb_CH2IP.Text);
            Form1.f1.LL28CH2client?.Start();
            //写入配置文件服务器2IP地址//
            JsonConfig json = new JsonConfig("config.json");
            json.SetValue("ch2ipaddress", lb_CH2IP.Text);//JSON中的字符串，可以字母开头

            ///更新IP地址到Form1窗口
            Form1.f1.ch2ipaddress = lb_CH2IP.Text;
        }

        private void CH2TCPBreak_Click(object sender, EventArgs e)
        {
            Form1.f1.LL28CH2client?.Disconnect();
        }

        private void bt_CH3TCPReconnect_Click(object sender, EventArgs e)
        {
            if (lb_CH3IP.Text == "") lb_CH3IP.Text = Form1.f1.ch3ipaddress;//搜索时该通道没有回复：用正在使用的地址
            Form1.f1.LL28CH3client?.Stop();
            Form1.f1.LL28CH3client?.Disconnect();
            Form1.f1.LL28CH3client?.Connect(lb_CH3IP.Text);
            Form1.f1.LL28CH3client?.Start();
            //写入配置文件服务器3IP地址//
            JsonConfig json = new JsonConfig("config.json");
            json.SetValue("ch3ipaddress", lb_CH3IP.Text);//JSON中的字符串，可以字母开头

            ///更新IP地址到Form1窗口
            Form1.f1.ch3ipaddress = lb_CH3IP.Text;
        }

        private void CH3TCPBreak_Click(object sender, EventArgs e)
        {
            Form1.f1.LL28CH3client?.Disconnect();
        }

        private void bt_CH4TCPReconnect_Click(object sender, EventArgs e)
        {
            if (lb_CH4IP.Text == "") lb_CH4IP.Text = Form1.f1.ch4ipaddress;//搜索时该通道没有回复：用正在使用的地址
            Form1.f1.LL28CH4client?.Stop();
            Form1.f1.LL28CH4client?.Disconnect();
            Form1.f1.LL28CH4client?.Connect(lb_CH4IP.Text);
            Form1.f1.LL28CH4client?.Start();
            //写入配置文件服务器4IP地址//
            JsonConfig json = new JsonConfig("config.json");
            json.SetValue("ch4ipaddress", lb_CH4IP.Text);//JSON中的字符串，可以字母开头

            ///更新IP地址到Form1窗口
            Form1.f1.ch4ipaddress = lb_CH4IP.Text;
        }

        private void CH4TCPBreak_Click(object sender, EventArgs e)
        {
            Form1.f1.LL28CH4client?.Disconnect();
        }

        /*************************************UDP广播以搜索仪器的ip地址********************************/
        private void UDPReadIP_Click(object sender, EventArgs e)
        {
            //禁用按钮防止重复点击
            bt_UDPReadIP.Enabled = false;

            try
            {
                // UDPBroadcast returns right after sending, so the button comes back before any
                // reply; replies are handled later on the listener thread.
                this.UDPBroadcast();
            }
            finally
            {
                //重新启用按钮
                bt_UDPReadIP.Enabled = true;
            }
        }

        private void UDPBroadcast()
        {
            try
            {
                // 如果已经在运行，直接重新广播
                if (isUDPRunning && udpsock != null)
                {
                    // Repeat search: the socket and listener are kept and the buffer and fields
                    // are not cleared, so earlier replies stay and new ones are added.
                    Console.WriteLine("UDP广播已在运行中，直接发送广播消息...");
                    byte[] broadcastData = Encoding.ASCII.GetBytes("hello,udp server");
                    string localIP = GetLocalIP();
                    if (localIP.Length > 1)
                    {
                        int ipFindIndex = localIP.LastIndexOf(".");
                        string broadcastAddr = localIP.Remove(ipFindIndex + 1) + "255";
                        IPEndPoint brocastIPPort = new IPEndPoint(IPAddress.Parse(broadcastAddr), 9999);
                        udpsock.SendTo(broadcastData, brocastIPPort);
                    }
                    return;
                }
              
                #region UDP初始化
                // Set before the local address check; if that check returns early, udpsock is
                // still null, so the repeat path is skipped and the next click initializes again.
                isUDPRunning = true;

                // A new search starts from empty fields and buffer, so the IP labels go blank
                // until replies arrive.
                ch1ipaddress = null;
                ch2ipaddress = null;
                ch3ipaddress = null;
                ch4ipaddress = null;
                UDP_recvdata = "";

                // 关闭之前的连接
                if (udpsock != null)
                {
                    udpsock.Close();
                    udpsock = null;
                }

                string localIPAddr = GetLocalIP();
                if (!(localIPAddr.Length > 1)) return;

                int findIPIndex = localIPAddr.LastIndexOf(".");
                string BroadcastAddr = localIPAddr.Remove(findIPIndex + 1) + "255";

                // 创建UDP socket
                udpsock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Port 0 lets the system pick a free local port; replies sent back to the sender's
                // port arrive on this socket.
                udpsock.Bind(new IPEndPoint(IPAddress.Any, 0));
                IPEndPoint brocastIPPort2 = new IPEndPoint(IPAddress.Parse(BroadcastAddr), 9999);

                // 设置广播选项
                udpsock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);

                // 启动监听线程
                UDPlisten = new Thread(new ThreadStart(Thread_UDPListen));
                // Started before the send; as a background thread it does not keep the process
                // alive after the windows close.
                UDPlisten.IsBackground = true; // 设置为后台线程
                UDPlisten.Start();
                #endregion

                // 发送广播消息
                Console.WriteLine("开始发送UDP广播消息...");
                byte[] data = Encoding.ASCII.GetBytes("hello,udp server");
                udpsock.SendTo(data, brocastIPPort2);
            }
            catch (Exception ex)
            {
                // Errors, including GetLocalIP finding no IPv4 address, are logged and swallowed,
                // so the caller sees no failure.
                Console.WriteLine($"UDPBroadcast()异常: {ex.Message}");
                selnoviaLog.Instance.Error("UDPBroadcast()异常,行号" + ex.StackTrace + " ", ex);
            }
        }

        public string GetLocalIP()
        {
            IPAddress[] AddressList = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress ip in AddressList)
            {
                if (IsIPInRange(ip.ToString(), "192.168.1.0", "192.168.1.255"))
                {//筛选出192.168.1网段的IP地址
                    return ip.ToString();
                }
            }
            return AddressList.First(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString(); //返回第一个本机IPv4地址
        }

        /// <summary>
        /// IP地址是否在范围内？
        /// </summary>
        /// <param name="input">输入的IP地址</param>
        /// <param name="rangeStart">起始IP地址</param>
        /// <param name="rangeEnd">结束IP地址</param>
        /// <returns></returns>
        public bool IsIPInRange(string input, string rangeStart, string rangeEnd)
        {
            // Inclusive numeric comparison; an unparseable string converts to 0 and so falls
            // outside any range starting above 0.0.0.0.
            return IPToUInt(input) >= IPToUInt(rangeStart) && IPToUInt(input) <= IPToUInt(rangeEnd);
        }

        /// <summary>
        /// 把IP地址字符串转换为uint整型数
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private uint IPToUInt(string ipAddress)
        {
            if (!IPAddress.TryParse(ipAddress, out IPAddress ip))
            {
                return 0;
            }
            byte[] ipAddressBytes = ip.GetAddressBytes();
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(ipAddressBytes);
            }
            return BitConverter.ToUInt32(ipAddressBytes, 0);
        }
        /// <summary>
        /// UDP监听线程
        /// </summary>
        private void Thread_UDPListen()
        {
            try
            {
                // 从socket中循环接收消息
                // 设置socket的接收超时，避免阻塞
                udpsock.ReceiveTimeout = 1000; // 1秒超时

                // The 1 s receive timeout makes Receive return regularly, so this condition,
                // including a cleared isUDPRunning, is rechecked at least once a second.
                while (isUDPRunning && udpsock != null && udpsock.IsBound)
                {
                    try
                    {
                        byte[] data = new byte[1024];
                        int recv = udpsock.Receive(data);
                        string rdata = Encoding.ASCII.GetString(data, 0, recv);
                        Console.WriteLine($"UDP监听线程rdata: {rdata}");
                        // Each datagram is appended with a newline and the whole buffer re-parsed,
                        // so a later reply for the same channel replaces the earlier address.
                        UDP_recvdata += rdata + "\n";

                        ParseUDPdata();
                    }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut)
                    {
                        // 正常超时，继续循环
                        continue;
                    }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.Interrupted)
                    {
                        // 被中断，这是我们主动关闭socket导致的，正常情况
                        Console.WriteLine("UDP接收被正常中断");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception other than a timeout or interruption ends listening here; finally
                // clears isUDPRunning so the next search rebuilds the socket.
                selnoviaLog.Instance.Error("UDP监听线程异常,行号" + ex.StackTrace + " ", ex);
            }
            finally
            {
                isUDPRunning = false;
            }
        }

        public void ParseUDPdata()
        {
            try
            {
                // Nothing received yet, so the fields keep their current values.
                if (string.IsNullOrEmpty(UDP_recvdata))
                    return;

                // Runs on the listener thread and rebuilds all four fields from the full buffer;
                // only channels present in the buffer get an address. The buffer is parsed into
                // locals first, so the UI timer never reads a field cleared halfway through.
                Console.WriteLine($"UDP_recvdata: {UDP_recvdata}");

                // 每次解析前清空IP地址
                string ip1 = null;
                string ip2 = null;
                string ip3 = null;
                string ip4 = null;

                // 按\n分割数据
                string[] lines = UDP_recvdata.Split('\n');

                foreach (string line in lines)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }

                    string[] keyvalue = line.Split(':');
                    if (keyvalue.Length != 2)
                    {
                        continue;
                    }

                    // A reply from another device whose first part is not a channel number is skipped.
                    if (!int.TryParse(keyvalue[0], out int channel)) continue;
                    string ipaddress = keyvalue[1];

                    // Channel numbers other than 1 to 4 are ignored.
                    switch (channel)
                    {
                        case 1:
                            ip1 = ipaddress;
                            break;
                        case 2:
                            ip2 = ipaddress;
                            break;
                        case 3:
                            ip3 = ipaddress;
                            break;
                        case 4:
                            ip4 = ipaddress;
                            break;
                    }
                }
                ch1ipaddress = ip1;
                ch2ipaddress = ip2;
                ch3ipaddress = ip3;
                ch4ipaddress = ip4;
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error("ParseUDPdata()异常,行号" + ex.StackTrace + " ", ex);
            }
        }

        private void ConfigTCP_FormClosing(object sender, FormClosingEventArgs e)
        {

            StopUDP();
        }
        public void StopUDP()
        {
            // The flag is cleared before closing so the listener stops at its next loop check
            // whichever way its pending receive ends.
            isUDPRunning = false;

            // 先关闭socket以中断接收操作
            if (udpsock != null)
            {
                udpsock.Close();
                udpsock = null;
            }
        }
    }
}
