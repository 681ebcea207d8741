/*
 * Form1 的状态字段、外部函数与启动：读取 config.json，连接四台仪器、PLC 与扫码枪，
 * 启动四个通道的状态机（RunMachine..RunMachine4）和各定时器。
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EasyModbus;
using LL28METER;
using Sunny.UI;
using WindowsFormsApp1;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set to the form instance in the constructor, so other forms such as the MES settings
        /// dialog can write into the running form through Form1.f1.
        /// </summary>
        public static Form1 f1;
        public string User = "操作员";

        public ModbusClient HCPLC_client;
        public readonly object plcLock = new object();
        /// <summary>
        /// One flag per channel, indices 0 to 3. At startup it is replaced by four PLC coils from
        /// address 1012 when the PLC connects, and otherwise stays all false.
        /// </summary>
        public bool[] coilSaoma = new bool[4];

        public LL28Client LL28CH1client, LL28CH2client, LL28CH3client, LL28CH4client;
        public string ch1ipaddress, ch2ipaddress, ch3ipaddress, ch4ipaddress;
        public string localipaddress;
        /// <summary>
        /// These true defaults hold only until Form1_Load reads the ch1AutoConnect..ch4AutoConnect
        /// keys from config.json.
        /// </summary>
        public bool ch1AutoConnect = true, ch2AutoConnect = true, ch3AutoConnect = true, ch4AutoConnect = true;
        private int ch1ReconnectCount, ch2ReconnectCount, ch3ReconnectCount, ch4ReconnectCount;

        private yiqi ch1workstation, ch2workstation, ch3workstation, ch4workstation;
        private int CH1testCount, CH2testCount, CH3testCount, CH4testCount;
        /// <summary>
        /// Each record is built with its channel number, 1 to 4, and the readonly fields keep that
        /// pairing fixed.
        /// </summary>
        private readonly TestRecord CH1TestRecord = new TestRecord(1), CH2TestRecord = new TestRecord(2), CH3TestRecord = new TestRecord(3), CH4TestRecord = new TestRecord(4);
        private TestTime CH1TestTime, CH2TestTime, CH3TestTime, CH4TestTime;
        public string CH1NowMode, CH2NowMode, CH3NowMode, CH4NowMode;
        private readonly yiqiParam CH1yiqiParam_P = new yiqiParam(), CH1yiqiParam_N = new yiqiParam(), CH2yiqiParam_P = new yiqiParam(), CH2yiqiParam_N = new yiqiParam(),
            CH3yiqiParam_P = new yiqiParam(), CH3yiqiParam_N = new yiqiParam(), CH4yiqiParam_P = new yiqiParam(), CH4yiqiParam_N = new yiqiParam();
        private readonly Dictionary<int, DateTime> prepareOutTime_Dictionary = new Dictionary<int, DateTime>();

        private readonly ProductionRecord m_production = new ProductionRecord();
        public FileSave filesave = new FileSave();
        public bool m_ContinueTest;
        public int m_ContinueTestCount = 1;

        private bool m_MESswitch;
        public string m_ActionName = "", m_Tools = "";
        public static string m_LINE = "";
        private static string G_CHECKFLOWID = "";
        private static int hMes;
        private static MESBackFunc tempFunc;

        public SaomaClient saomaClient1, saomaClient2;
        public bool tcpSaoma_Enabled, serialport_saoma_Enabled;
        private string ch1_oldcode = "", ch2_oldcode = "";
        private int lastUseCodebox;
        private readonly StringBuilder codeBuff = new StringBuilder();
        private DateTime lastKeyTime = DateTime.MinValue;
        private readonly int timeoutMs = 1000;
        private bool monitorAllInput;

        private CancellationTokenSource cts;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The native calls use Cdecl. sInfo is passed as a writable character buffer and InfoLen
        /// by reference, so the library can return message text and its length through them;
        /// MesStart and MesEnd2 follow the same pattern.
        /// </summary>
        [DllImport("MesHelper", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MesInit(MESBackFunc func, ref int hMes, StringBuilder sInfo, ref int InfoLen);

        [DllImport("MesHelper", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MesStart(int hMes, string SN, string ActionName, string toolName, StringBuilder sInfo, ref int InfoLen);

        [DllImport("MesHelper", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MesEnd2(int hMes, string SN, string SNType, string ActionName, string toolName, string ErrorCode, string AllData, StringBuilder sInfo, ref int InfoLen);

        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// f1 is assigned after InitializeComponent, so code reaching the form through f1 finds its
        /// controls already created.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            f1 = this;
        }

        /// <summary>
        /// Startup runs in a fixed order: logging, config.json settings, production totals, the
        /// four instrument clients, the PLC, then scanners and MES. Only then do the four channel
        /// loops and the timers start, so every client field is assigned before a loop or timer
        /// tick can read it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            selnoviaLog.Instance.Initialize(isDebugEnabled: true, isInfoEnabled: true, isWarningEnabled: true, isErrorEnabled: true);
            // The second argument of each GetValue is the fallback, so a missing key gives an
            // empty IP or the default shown.
            JsonConfig config = new JsonConfig("config.json");
            ch1ipaddress = config.GetValue("ch1ipaddress", "");
            ch2ipaddress = config.GetValue("ch2ipaddress", "");
            ch3ipaddress = config.GetValue("ch3ipaddress", "");
            ch4ipaddress = config.GetValue("ch4ipaddress", "");
            ch1AutoConnect = config.GetValue("ch1AutoConnect", true);
            ch2AutoConnect = config.GetValue("ch2AutoConnect", true);
            ch3AutoConnect = config.GetValue("ch3AutoConnect", true);
            ch4AutoConnect = config.GetValue("ch4AutoConnect", true);
            // Code lengths go straight into the text boxes as strings, with a default of "9" for
            // every channel.
            tb_CH1codeLeng.Text = config.GetValue("CodeLength1", "9");
            tb_CH2codeLeng.Text = config.GetValue("CodeLength2", "9");
            tb_CH3codeLeng.Text = config.GetValue("CodeLength3", "9");
            tb_CH4codeLeng.Text = config.GetValue("CodeLength4", "9");
            filesave.TXT = config.GetValue("TXT", true);
            filesave.Excel = config.GetValue("Excel", false);
            filesave.CSV = config.GetValue("CSV", false);
            filesave.Path = config.GetValue("FilePath", "");
            m_ContinueTest = config.GetValue("chk_ContinueTest", true);
            m_ContinueTestCount = config.GetValue("tb_ContinueTestCount", 1);
            m_ActionName = config.GetValue("MES_ActionName", "");
            m_Tools = config.GetValue("MES_Tools", "");
            m_LINE = config.GetValue("MES_LINE", "");
            yiqiParamInit();
            UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());

            // All four clients are created, connected and started whatever the chXAutoConnect
            // flags say, and every Connect is issued before any Start.
            LL28CH1client = new LL28Client();
            LL28CH2client = new LL28Client();
            LL28CH3client = new LL28Client();
            LL28CH4client = new LL28Client();
            LL28CH1client.Connect(ch1ipaddress);
            LL28CH2client.Connect(ch2ipaddress);
            LL28CH3client.Connect(ch3ipaddress);
            LL28CH4client.Connect(ch4ipaddress);
            LL28CH1client.Start();
            LL28CH2client.Start();
            LL28CH3client.Start();
            LL28CH4client.Start();

            HCPLC_client = new ModbusClient();
            string plcIp = config.GetValue("PLC_IP", "");
            string plcPortName = config.GetValue("PLC_PortName", "");
            try
            {
                // A non-empty PLC_IP selects Modbus TCP (default port 502, the standard Modbus TCP
                // port) and wins over PLC_PortName. With both empty, no connection is attempted
                // and Connected stays false.
                if (plcIp != "")
                {
                    HCPLC_client.Connect(plcIp, config.GetValue("PLC_Port", 502));
                }
                else if (plcPortName != "")
                {
                    HCPLC_client.SerialPort = plcPortName;
                    HCPLC_client.Baudrate = config.GetValue("PLC_BaudRate", 9600);
                    // The serial link runs at PLC_BaudRate (default 9600) with no parity and two
                    // stop bits, so the PLC must use the same framing.
                    HCPLC_client.Parity = Parity.None;
                    HCPLC_client.StopBits = StopBits.Two;
                    HCPLC_client.Connect();
                }
                if (HCPLC_client.Connected)
                {
                    // Reads four consecutive coils, 1012 to 1015, into coilSaoma indices 0 to 3.
                    coilSaoma = HCPLC_client.ReadCoils(1012, 4);
                }
            }
            catch (Exception ex)
            {
                // A failed PLC connection is only logged. Startup continues, and the status below
                // shows the PLC as disconnected.
                selnoviaLog.Instance.Error("PLC连接异常: " + ex.Message);
            }
            // Shows the PLC state once now, then again on every timer_yiqiRun tick through the
            // added handler.
            Slot_PLCStatus(0, HCPLC_client.Connected);
            timer_yiqiRun.Tick += (s, a) => Slot_PLCStatus(0, HCPLC_client.Connected);

            localipaddress = GetLocalIPv4();
            serialport_saoma_Enabled = config.GetValue("SerialSaoma_Enabled", false);
            SerialPort[] saomaPorts = { SerialPort_CH1Saoma, SerialPort_CH2Saoma, SerialPort_CH3Saoma, SerialPort_CH4Saoma };
            for (int i = 0; i < saomaPorts.Length; i++)
            {
                try
                {
                    // Keys are numbered from 1. For i = 2 the code reads Saoma_PortName3 and
                    // Saoma_BaudRate3, defaulting to COM3 at 9600.
                    saomaPorts[i].PortName = config.GetValue($"Saoma_PortName{i + 1}", $"COM{i + 1}");
                    saomaPorts[i].BaudRate = config.GetValue($"Saoma_BaudRate{i + 1}", 9600);
                    // Ports are configured even when serial scanning is off, but opened only when
                    // it is on. Each port has its own try, so one failing port does not stop the
                    // others.
                    if (serialport_saoma_Enabled) saomaPorts[i].Open();
                }
                catch (Exception ex)
                {
                    selnoviaLog.Instance.Error($"CH{i + 1}串口扫码枪打开失败: {ex.Message}");
                }
            }
            // TCP scanners and MES are set up only when their config flags are true, and both
            // default to off.
            if (config.GetValue("TCPSaoma_Enabled", false)) TCPSaoma_Init();
            if (config.GetValue("MESswitch", false)) MES_Switch();

            // One token source feeds all four channel loops, so a single Cancel on cts reaches
            // each of them. LongRunning hints that each loop should get its own thread rather than
            // a thread-pool worker.
            cts = new CancellationTokenSource();
            CancellationToken token = cts.Token;
            Task.Factory.StartNew(() => RunMachine(token), TaskCreationOptions.LongRunning);
            Task.Factory.StartNew(() => RunMachine2(token), TaskCreationOptions.LongRunning);
            Task.Factory.StartNew(() => RunMachine3(token), TaskCreationOptions.LongRunning);
            Task.Factory.StartNew(() => RunMachine4(token), TaskCreationOptions.LongRunning);
            timer1.Start();
            timer2.Start();
            timer_yiqiRun.Start();
            timer_SaomaStart.Start();
            timer_nowTime.Start();
            new WindowAutoResizer(this);
        }

        /// <summary>
        /// 一次测试的 TXT 记录行（TestRecord.AddRecord 调用）
        /// </summary>
        internal string GetRecordLine(int CH, string code)
        {
            // CH runs 1 to 4 and picks the matching client, and any other value throws. Labels are
            // found by name across all nested controls, and [0] throws if a label is missing.
            LL28Client client = new[] { LL28CH1client, LL28CH2client, LL28CH3client, LL28CH4client }[CH - 1];
            string LabelText(string name) => Controls.Find(name, true)[0].Text;
            string leak = client.readFloatF2(38);
            // The leak text comes from register 38. Above 2000 it is replaced by LeakNG_ARP's text
            // with no unit appended; otherwise the unit label is added, e.g. "12.34" plus the text
            // of lb_CH1_SmallLeakUnit for CH 1.
            leak = leak.ToDouble(0) > 2000 ? LeakNG_ARP(leak) : leak + LabelText($"lb_CH{CH}_SmallLeakUnit");
            // Registers 6 to 9 hold fill, balance, test and exhaust times in tenths of a second,
            // so 35 becomes 3.5s. The result is OK only when register 41 equals 1, and the
            // pressure comes from register 57.
            return $"CH{CH} 时间 {DateTime.Now} 条形码 {code} 结果{(client.ArrRegister[41] == 1 ? "OK" : "NG")}" +
                   $" 充气时间{client.ArrRegister[6] / 10.0}s 平衡时间{client.ArrRegister[7] / 10.0}s" +
                   $" 测试时间{client.ArrRegister[8] / 10.0}s 排气时间{client.ArrRegister[9] / 10.0}s" +
                   $" 测试压力{client.readFloatF2(57)}{LabelText($"lb_CH{CH}_PressureUnit")} 泄漏量{leak}";
        }

        /// <summary>
        /// 一次测试的 CSV 行（AddCSV、AddCSVLiXianNg 写在时间之后）：条形码,充气时间,平衡时间,测试时间,排气时间,测试压力,泄漏量,测试结果
        /// </summary>
        internal string GetCsvLine(int CH, string code)
        {
            // Builds the same leak text as GetRecordLine, but takes pressure and result from the
            // on-screen labels instead of registers 57 and 41. The fields are joined with commas
            // in the order: code, four times, pressure with unit, leak, result.
            LL28Client client = new[] { LL28CH1client, LL28CH2client, LL28CH3client, LL28CH4client }[CH - 1];
            string LabelText(string name) => Controls.Find(name, true)[0].Text;
            string leak = client.readFloatF2(38);
            leak = leak.ToDouble(0) > 2000 ? LeakNG_ARP(leak) : leak + LabelText($"lb_CH{CH}_SmallLeakUnit");
            return string.Join(",", code, client.ArrRegister[6] / 10.0 + "s", client.ArrRegister[7] / 10.0 + "s", client.ArrRegister[8] / 10.0 + "s",
                client.ArrRegister[9] / 10.0 + "s", LabelText($"lb_CH{CH}_TestPressure") + LabelText($"lb_CH{CH}_PressureUnit"), leak, LabelText($"lb_CH{CH}_Result"));
        }
    }
}
