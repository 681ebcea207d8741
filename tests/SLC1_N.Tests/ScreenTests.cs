/*
 * The settings screens against the simulator, through each screen's own handlers; values are
 * checked where the job puts them: tester and PLC registers / coils, config.json, the main window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SLC1_N;
using Xunit;
using static Station;

[Collection("station")]
public class ScreenTests
{
    /// <summary>
    /// The shared station fixture. Only Sim is read through it here; the screens and the main
    /// window are reached through Form1.f1 and the static Station helpers.
    /// </summary>
    private readonly Station station;

    /// <summary>
    /// xUnit passes in the one Station built for the "station" collection, so every test here
    /// shares the simulator, main window and config.json and must put back what it changes.
    /// </summary>
    public ScreenTests(Station station)
    {
        this.station = station;
    }

    /// <summary>
    /// Reads config.json again on each call, so an assertion sees what a handler has just written
    /// to disk.
    /// </summary>
    static JObject Config() => JObject.Parse(File.ReadAllText("config.json"));

    /// <summary>
    /// Rewrites the whole file with one key replaced. Tests use it to blank a stored value, so a
    /// later assertion can tell whether a handler wrote it back.
    /// </summary>
    static void SetConfig(string key, JToken value)
    {
        JObject config = Config();
        config[key] = value;
        File.WriteAllText("config.json", config.ToString());
    }

    /// <summary>Types the space-separated values into the named controls</summary>
    static void Type(Form form, string names, string values)
    {
        // Both strings are split on single spaces, so two spaces in a row give an empty value:
        // "1.25  -0.5 " gives 1.25, "", -0.5 and "". values needs at least as many parts as names
        // has.
        string[] n = names.Split(' '), v = values.Split(' ');
        // All boxes are set inside one UI call, in the order the names are given.
        UI(() => { for (int i = 0; i < n.Length; i++) Find<Control>(form, n[i]).Text = v[i]; });
    }

    /// <summary>
    /// Joined with single spaces so the result compares directly with the string that was typed.
    /// </summary>
    static string Texts(Form form, string names) => string.Join(" ", names.Split(' ').Select(n => Text(form, n)));

    static void Select(Form form, string name, int index) => UI(() => Find<ComboBox>(form, name).SelectedIndex = index);

    static void Check(Form form, string names, bool on) => UI(() => { foreach (string n in names.Split(' ')) Find<CheckBox>(form, n).Checked = on; });

    [Fact]
    public void LeakCompensate_WritesFloatsToTheChannelsTester_AndNothingForAnEmptyBox()
    {
        // The asserts show that Testers[0] takes the CH1 boxes and Testers[1] the CH2 boxes. The
        // box order is CH1 leak, CH2 leak, CH1 pre, CH2 pre.
        var (t1, t2) = (station.Sim.Testers[0], station.Sim.Testers[1]);
        const string boxes = "CH1LeakCompe CH2LeakCompe CH1PreCompensation CH2PreCompensation";
        LeakCompensate form = Open(() => new LeakCompensate());
        try
        {
            // The first round fills every box: tester 1 gets 1 and 1, tester 2 gets 0.75 and -2.5.
            Type(form, boxes, "1 0.75 1 -2.5");
            Click(form, "Save_Click");
            Click(form, "Compensation_Click");
            // The second round leaves both CH2 boxes empty. Tester 1 takes 1.25 at 1086 and -0.5
            // at 1029, while tester 2 keeps 0.75 and -2.5 from the first round.
            Type(form, boxes, "1.25  -0.5 ");
            Click(form, "Save_Click");
            Click(form, "Compensation_Click");
            Assert.Equal((1.25f, -0.5f), (t1.GetFloat(1086), t1.GetFloat(1029)));
            Assert.Equal((0.75f, -2.5f), (t2.GetFloat(1086), t2.GetFloat(1029)));
        }
        finally
        {
            // Zero goes into all four boxes and is sent, so later tests start with no compensation
            // on either tester.
            Type(form, boxes, "0 0 0 0");
            Click(form, "Save_Click");
            Click(form, "Compensation_Click");
            UI(form.Close);
        }
    }

    /// <summary>
    /// Thirteen boxes, matched one to one with the thirteen numbers in Values.
    /// </summary>
    const string Params = "tb_FullTime tb_BalanTime tb_TestTime1 tb_ExhaustTime tb_DelayTime1 tb_DelayTime2 tb_Evolume tb_FPtoplimit tb_FPlowlimit tb_BalanPreMax tb_BalanPreMin tb_Leaktoplimit tb_Leaklowlimit";
    /// <summary>
    /// The upload asserts show how these land: times go to registers from 1006, with 3.5 becoming
    /// 35, while the limits and Evolume go as floats at 1013 to 1025.
    /// </summary>
    const string Values = "3.5 2 4 1 5 6 7.5 250 120 40 1 8.5 2";

    [Fact]
    public void Electricity_UploadsReadsSavesAndReloadsChannelParameters()
    {
        var tester = station.Sim.Testers[1];
        // Snapshot of registers 1006 to 1028 of the channel 2 tester, written back in finally.
        int[] registers = Enumerable.Range(1006, 23).Select(tester.GetRegister).ToArray();
        string config = File.ReadAllText("config.json");
        // The main window's live channel 2 positive-pressure parameters as JSON. finally copies
        // them back into the same object with PopulateObject.
        string live = JsonConvert.SerializeObject(Form1.f1.GetYiqiParam(2, "P"));
        Electricity form = FromMenu<Electricity>("测试参数");
        // Reads the indices of the pressure-unit and leak-unit combo boxes together on the UI
        // thread.
        int[] Units() => UI(() => new[] { Find<ComboBox>(form, "cb_PUnit").SelectedIndex, Find<ComboBox>(form, "cb_LUnit").SelectedIndex });
        try
        {
            // config.json 里还没有正压 / 负压的选择：打开在正压（工位测试用的参数），显示通道 1 参数 1
            Assert.True(UI(() => Find<RadioButton>(form, "rbt_PpressureMode").Checked));
            Assert.Equal((string)Config()["1Pfulltime1"], Text(form, "tb_FullTime"));

            // Indices 1 and 2 pick channel 2 and parameter 3, which the key "2Pfulltime3" checked
            // after saving bears out.
            Select(form, "cb_MachineNum", 1);
            Select(form, "cb_ParaNum", 2);
            Type(form, Params, Values);
            Select(form, "cb_PUnit", 1);
            Select(form, "cb_LUnit", 2);
            Click(form, "BtnUpload_Click");
            // Traced from Values: full 3.5, balance 2, test 4 and exhaust 1 are stored in tenths
            // as 35, 20, 40 and 10. Register 1010 reads 0, and the two delays go unscaled as 5 and
            // 6.
            Assert.Equal(new[] { 35, 20, 40, 10, 0, 5, 6 }, Enumerable.Range(1006, 7).Select(tester.GetRegister));
            // The float order differs from the box order: the four pressure limits come first,
            // then the two leak limits, then Evolume 7.5 last at 1025.
            Assert.Equal(new[] { 250f, 120f, 40f, 1f, 8.5f, 2f, 7.5f }, new[] { 1013, 1015, 1017, 1019, 1021, 1023, 1025 }.Select(tester.GetFloat));
            // Unit combo indices 1 and 2 go unchanged to 1027 and 1028.
            Assert.Equal(new[] { 1, 2 }, new[] { tester.GetRegister(1027), tester.GetRegister(1028) });

            // "9 " splits into "9" and "", so Evolume is empty. The upload is refused with a
            // message box, and register 1006 keeps the 35 sent before.
            Type(form, "tb_FullTime tb_Evolume", "9 ");
            Assert.Equal("输入参数格式不对", Box(form, "BtnUpload_Click"));
            Assert.Equal(35, tester.GetRegister(1006));

            // Twelve spaces split into thirteen empty strings, clearing every parameter box. The
            // unit boxes go back to index 0, so Read has to refill all of them.
            Type(form, Params, new string(' ', 12));
            Select(form, "cb_PUnit", 0);
            Select(form, "cb_LUnit", 0);
            // Waits until the main window's channel 2 client holds the uploaded 35 and leak unit
            // 2, so Read shows the new values.
            Assert.True(WaitUntil(() => Form1.f1.LL28CH2client.ArrRegister[6] == 35 && Form1.f1.LL28CH2client.ArrRegister[28] == 2));
            Click(form, "BtnRead_Click");
            Assert.Equal(Values, Texts(form, Params));
            // Read also sets the unit combos back from the tester.
            Assert.Equal(new[] { 1, 2 }, Units());

            // 保存为通道 2 正压参数 3（读回的小数也保存，并交给主窗口）；按参数号、正负压、通道重新读出
            Click(form, "BtnKeep_Click");
            Assert.Equal("3.5", (string)Config()["2Pfulltime3"]);
            Assert.Equal((3.5, 7.5), (Form1.f1.GetYiqiParam(2, "P").fulltime, Form1.f1.GetYiqiParam(2, "P").evolume));
            // Parameter 1 of channel 2 shows the config value, and going back to index 2 shows the
            // saved parameter 3.
            Select(form, "cb_ParaNum", 0);
            Assert.Equal((string)Config()["2Pfulltime1"], Text(form, "tb_FullTime"));
            Select(form, "cb_ParaNum", 2);
            Assert.Equal(Values, Texts(form, Params));
            Assert.Equal(new[] { 1, 2 }, Units());
            // Nothing was saved for negative pressure, so the box shows 0; switching back to
            // positive shows 3.5 again.
            foreach (var (mode, expected) in new[] { ("rbt_NpressureMode", "0"), ("rbt_PpressureMode", "3.5") })
            {
                UI(() => Find<RadioButton>(form, mode).Checked = true);
                // The shared handler is a Click handler, which setting Checked does not raise, so
                // it is called directly after each change.
                Call(form, "rbt_PpressureModeOr_NpressureMode_Click", null, EventArgs.Empty);
                Assert.Equal(expected, Text(form, "tb_FullTime"));
            }
            // Channel 3 has nothing saved under parameter 3, so its full time reads 0.
            Select(form, "cb_MachineNum", 2);
            Assert.Equal("0", Text(form, "tb_FullTime"));

            // 主窗口启动时（yiqiParamInit）读参数 1：保存的小数也读得进
            Select(form, "cb_ParaNum", 0);
            // The machine index is still 2, so this saves 2.5 as channel 3 parameter 1, which
            // yiqiParamInit then reads into GetYiqiParam(3, "P").
            Type(form, "tb_FullTime", "2.5");
            Click(form, "BtnKeep_Click");
            Call(Form1.f1, "yiqiParamInit");
            Assert.Equal(2.5, Form1.f1.GetYiqiParam(3, "P").fulltime);
        }
        finally
        {
            UI(form.Close);
            // Config is restored first so that yiqiParamInit reloads from it. The channel 2 object
            // and the tester registers are then put back from the snapshots.
            File.WriteAllText("config.json", config);
            Call(Form1.f1, "yiqiParamInit");
            JsonConvert.PopulateObject(live, Form1.f1.GetYiqiParam(2, "P"));
            Form1.f1.LL28CH2client.writeRegisters(1006, registers);
        }
    }

    [Fact]
    public void Electricity_CodeLengthsBeeperAndContinuousTest()
    {
        string config = File.ReadAllText("config.json");
        Electricity form = FromMenu<Electricity>("测试参数");
        try
        {
            // bt_savelen copies these four lengths to the main window's code length boxes and to
            // CodeLength1 to CodeLength4 in config.
            Type(form, "tb_code1len tb_code2len tb_code3len tb_code4len", "10 11 12 13");
            Click(form, "bt_savelen_Click");
            Assert.Equal("10 11 12 13", UI(() => string.Join(" ", Form1.f1.tb_CH1codeLeng.Text, Form1.f1.tb_CH2codeLeng.Text, Form1.f1.tb_CH3codeLeng.Text, Form1.f1.tb_CH4codeLeng.Text)));
            Assert.Equal(("10", "13"), ((string)Config()["CodeLength1"], (string)Config()["CodeLength4"]));

            foreach (bool on in new[] { true, false })
            {
                // Each change of the beeper box reaches coil 4 of the channel 1 tester with no
                // save button pressed.
                Check(form, "chk_ChkBee", on);
                Assert.True(WaitUntil(() => station.Sim.Testers[0].GetCoil(4) == on), $"蜂鸣器 {on}");
            }

            // Checking the box and typing the count update Form1's fields and config.json at once,
            // as the next two asserts show.
            Check(form, "chk_ContinueTest", true);
            Type(form, "tb_ContinueTestCount", "3");
            Assert.Equal((true, 3), (Form1.f1.m_ContinueTest, Form1.f1.m_ContinueTestCount));
            Assert.Equal((true, 3), ((bool)Config()["chk_ContinueTest"], (int)Config()["tb_ContinueTestCount"]));
            Check(form, "chk_ContinueTest", false);
            Assert.False(Form1.f1.m_ContinueTest);
        }
        finally
        {
            // Code lengths go back to 8, the limit the barcode test in StationTests expects, and
            // the continuous-test count goes back to 1.
            Type(form, "tb_code1len tb_code2len tb_code3len tb_code4len tb_ContinueTestCount", "8 8 8 8 1");
            Click(form, "bt_savelen_Click");
            Check(form, "chk_ContinueTest", false);
            UI(form.Close);
            File.WriteAllText("config.json", config);
        }
    }

    [Fact]
    public void Electricity_ScannerSwitchesSetPlcCoils_AndShowThemWhenReopened()
    {
        string config = File.ReadAllText("config.json");
        const string switches = "chk_ch1saoma chk_ch2saoma chk_ch3saoma chk_ch4saoma";
        try
        {
            // Each round opens the form, sets all four switches, closes it, then reads them from a
            // newly opened form: once all on, once all off.
            foreach (bool on in new[] { true, false })
            {
                Electricity form = FromMenu<Electricity>("测试参数");
                Check(form, switches, on);
                UI(form.Close);
                form = FromMenu<Electricity>("测试参数");
                bool[] shown = UI(() => switches.Split(' ').Select(n => Find<CheckBox>(form, n).Checked).ToArray());
                UI(form.Close);
                Assert.Equal(new[] { on, on, on, on }, shown);
                // The four switches drive PLC coils 1012 to 1015.
                Assert.True(WaitUntil(() => Enumerable.Range(1012, 4).All(c => station.Sim.Plc.GetCoil(c) == on)), $"扫码线圈 {on}");
            }
        }
        finally
        {
            File.WriteAllText("config.json", config);
        }
    }

    [Fact]
    public void Save_AppliesFormatsAndFolderToTheMainWindowAndConfig()
    {
        string config = File.ReadAllText("config.json");
        var files = Form1.f1.filesave;
        var before = (files.TXT, files.Excel, files.CSV, files.Path);
        // Each format flag is flipped from its current value, so the assert passes only if every
        // flag was applied. The folder is a new path under the work directory.
        var chosen = (!before.TXT, !before.Excel, !before.CSV, Path.Combine(WorkDir, "saved"));
        Form_Save form = Open(() => new Form_Save());
        try
        {
            Check(form, "chk_TXT", chosen.Item1);
            Check(form, "chk_Excel", chosen.Item2);
            Check(form, "chk_CSV", chosen.Item3);
            Type(form, "tb_path", chosen.Item4);
            Click(form, "Use_Set_Click");
            Assert.Equal(chosen, (files.TXT, files.Excel, files.CSV, files.Path));
            JObject saved = Config();
            Assert.Equal(chosen, ((bool)saved["TXT"], (bool)saved["Excel"], (bool)saved["CSV"], (string)saved["FilePath"]));
            // Use_Set also closes the form.
            Assert.True(form.IsDisposed);
        }
        finally
        {
            (files.TXT, files.Excel, files.CSV, files.Path) = before;
            File.WriteAllText("config.json", config);
            // Closed here only if the handler left it open.
            if (!form.IsDisposed) UI(form.Close);
        }
    }

    [Fact]
    public void NetworkSet_ShowsLinks_SearchesAddresses_DisconnectsAndReconnects()
    {
        Form_NetworkSet form = Open(() => new Form_NetworkSet());
        bool Shows(string status, string ip) => Enumerable.Range(1, 4).All(ch => (status == null || Text(form, $"lb_CH{ch}Communication_status") == status) && Text(form, $"lb_CH{ch}IP") == ip + ch);
        try
        {
            Assert.True(WaitUntil(() => Shows("OK", "127.0.0.1")));

            Assert.StartsWith("127.", UI(() => form.GetLocalIP()));
            // The form's four address fields are set to "?", so the labels show the simulator
            // addresses again only if the UDP search refilled them.
            for (int ch = 1; ch <= 4; ch++) SetField(form, $"ch{ch}ipaddress", "?");
            Click(form, "UDPReadIP_Click");
            Assert.True(WaitUntil(() => Shows(null, "127.0.0.1")), "UDP 搜索");

            Click(form, "CH1TCPBreak_Click");
            Assert.True(WaitUntil(() => Text(form, "lb_CH1Communication_status") == "NG"));
            // The stored address is blanked, so the assert after reconnecting shows that the
            // reconnect writes it back.
            SetConfig("ch1ipaddress", "");
            Click(form, "CH1TCPReCon_Click");
            Assert.True(WaitUntil(() => Text(form, "lb_CH1Communication_status") == "OK"));
            Assert.Equal(("127.0.0.11", "127.0.0.11"), ((string)Config()["ch1ipaddress"], Form1.f1.ch1ipaddress));

            // 搜索时 CH1 没有回复：重连仍用正在使用的地址，不把空地址存下
            SetField(form, "UDP_recvdata", "2:127.0.0.12\n");
            form.ParseUDPdata();
            Assert.True(WaitUntil(() => Text(form, "lb_CH1IP") == ""));
            Click(form, "CH1TCPReCon_Click");
            Assert.True(WaitUntil(() => Text(form, "lb_CH1Communication_status") == "OK"));
            Assert.Equal(("127.0.0.11", "127.0.0.11"), ((string)Config()["ch1ipaddress"], Form1.f1.ch1ipaddress));
        }
        finally
        {
            UI(form.Close);
        }
    }

    [Fact]
    public void PlcTcp_ConnectsToTheTypedAddress_AndRejectsABadPort()
    {
        var plc = Form1.f1.HCPLC_client;
        Form_PLC_TCP form = FromMenu<Form_PLC_TCP>("PLC网口配置");
        try
        {
            // The form opens with the address and port the station already uses.
            Assert.Equal("127.0.0.20 502", Texts(form, "tb_PLC_IP tb_PLC_Port"));
            // PLC_IP is blanked, so the next assert shows that a failed connect saves nothing.
            SetConfig("PLC_IP", "");
            Type(form, "tb_PLC_Port", "5o2");
            Assert.NotEqual("连接成功！", Box(form, "bt_PLC_Connect_Click"));
            Assert.Equal(("127.0.0.20", 502, ""), (plc.IPAddress, plc.Port, (string)Config()["PLC_IP"]));

            Type(form, "tb_PLC_Port", "502");
            // A valid port connects, and address and port are then saved to config.
            Assert.Equal("连接成功！", Box(form, "bt_PLC_Connect_Click"));
            Assert.True(plc.Connected);
            Assert.Equal(("127.0.0.20", 502), ((string)Config()["PLC_IP"], (int)Config()["PLC_Port"]));
        }
        finally
        {
            UI(form.Close);
            // Reconnects under plcLock only when the client was left disconnected.
            if (!plc.Connected) lock (Form1.f1.plcLock) plc.Connect("127.0.0.20", 502);
        }
    }

    [Fact]
    public void PlcControl_JogButtonsHoldTheirCoil_CylinderButtonsSetIt()
    {
        Form_PLCcontrol form = FromMenu<Form_PLCcontrol>("PLC控制");
        var mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        try
        {
            for (int coil = 1020; coil <= 1031; coil++)
            {
                // Coils 1020 to 1031 come in groups of three: two jog buttons, then one cylinder.
                // For example, 1020 and 1021 are jog, 1022 is a cylinder and 1023 is jog again.
                bool jog = (coil - 1020) % 3 != 2;
                // Jog buttons set their coil on MouseDown and clear it on MouseUp. Cylinder
                // buttons use separate down and up Click handlers.
                Call(form, jog ? $"bt_M{coil}_MouseDown" : $"bt_M{coil}_down_Click", null, jog ? mouse : EventArgs.Empty);
                Assert.True(WaitUntil(() => station.Sim.Plc.GetCoil(coil)), $"M{coil} 按下");
                Call(form, jog ? $"bt_M{coil}_MouseUp" : $"bt_M{coil}_up_Click", null, jog ? mouse : EventArgs.Empty);
                Assert.True(WaitUntil(() => !station.Sim.Plc.GetCoil(coil)), $"M{coil} 松开");
            }
        }
        finally
        {
            UI(form.Close);
        }
    }

    [Fact]
    public void PlcSerialport_ShowsTheLink_ListsPorts_AndAFailedConnectStaysUnconnected()
    {
        var plc = Form1.f1.HCPLC_client;
        Form_PLC_Serialport form = Open(() => new Form_PLC_Serialport());
        try
        {
            // The PLC is linked over TCP at this point, and the serial screen reports it as
            // connected.
            Assert.Equal("已连接", Text(form, "lb_PLCCom_status"));
            Click(form, "bt_PLCRefresh_Click");
            Assert.Equal(System.IO.Ports.SerialPort.GetPortNames(), UI(() => form.cb_PLCPortName.Items.Cast<string>().ToArray()));

            Click(form, "bt_PLCBreak_Click");
            Assert.Equal("未连接", Text(form, "lb_PLCCom_status"));
            // A port name with no device behind it, so the connect fails with a message box.
            UI(() => form.cb_PLCPortName.Text = "/dev/ttyNONE9");
            Assert.StartsWith("PLC连接异常", Box(form, "bt_PLCConnect_Click"));
            Assert.Equal("未连接", Text(form, "lb_PLCCom_status"));
            Assert.False(plc.Connected);
            // The failed serial connect leaves no PLC_PortName key in config.
            Assert.Null(Config()["PLC_PortName"]);
        }
        finally
        {
            UI(form.Close);
            lock (Form1.f1.plcLock)
            {
                // The serial port name is cleared before reconnecting to the simulator PLC over
                // TCP.
                plc.SerialPort = "";
                plc.Connect("127.0.0.20", 502);
            }
        }
    }
}
