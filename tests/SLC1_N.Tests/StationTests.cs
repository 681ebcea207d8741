/*
 * 主窗口的工作：启动、条码输入、测试循环、连续测试、产能清零、仪器启动/复位、链接监视与重连、
 * 厂商自动注销、关闭确认、TCP 扫码枪、键盘扫码、菜单、Excel 结果文件、MES 进出站。
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using SLC1_N;
using Xunit;
using static Station;

[Collection("station")]
public class StationTests
{
    private readonly Station station;
    private Form1 Main => station.Main;

    public StationTests(Station station)
    {
        this.station = station;
    }

    /// <summary>
    /// Odd channels share DataGridView1 and even channels DataGridView2, so channel 3 rows land in
    /// the same grid as channel 1.
    /// </summary>
    private DataGridView Grid(int ch) => Find<DataGridView>(Main, ch % 2 == 1 ? "DataGridView1" : "DataGridView2");

    private int Rows(int ch) => UI(() => Grid(ch).Rows.Count);

    /// <summary>在通道的条码框里放入条码（或什么也不放，code 为 null）并等这次测试结束，返回结果</summary>
    private string Cycle(int ch, string code, Action start = null, int timeoutMs = 20000)
    {
        // The row count is taken before starting, so rows from earlier tests are not mistaken for
        // this one.
        int rows = Rows(ch);
        (start ?? (() => UI(() => Find<Control>(Main, $"tb_CH{ch}Code").Text = code)))();
        // A test counts as finished once its grid has gained a row and the channel status reads
        // "待机" again.
        Assert.True(WaitUntil(() => Rows(ch) > rows && Text(Main, $"lb_CH{ch}_Status") == "待机", timeoutMs), $"CH{ch} 测试没有结束");
        return Text(Main, $"lb_CH{ch}_Result");
    }

    /// <summary>
    /// Menu items check Main.User. The previous user is restored after the click.
    /// </summary>
    private void Menu(string item, string user = "厂商")
    {
        string old = Main.User;
        Main.User = user;
        Call(Main, "uiNavBar1_MenuItemClick", item, 0, 0);
        Main.User = old;
    }

    /// <summary>
    /// Under the out folder that Station sets as FilePath.
    /// </summary>
    private static string TodayFile(string name) => Path.Combine(Station.WorkDir, "out", name);

    [Fact]
    public void Start_ConnectsTestersAndPlcAndShowsFourChannels()
    {
        Assert.True(WaitUntil(() => Enumerable.Range(1, 4).All(ch => Text(Main, $"lb_CH{ch}Communication_status") == "OK" && Text(Main, $"lb_CH{ch}_Status") == "待机")));
        Assert.Equal(System.Drawing.Color.Green, UI(() => Find<Control>(Main, "pb_PLC_CommunicationStatus").BackColor));
        // 第一次参数下发（timer2）：测试仪 1006 起是正压参数，客户端读回寄存器和浮点数
        Assert.True(WaitUntil(() => station.Sim.Testers[2].GetRegister(1006) == 10));
        Assert.True(WaitUntil(() => Main.LL28CH3client.ArrRegister[6] == 10 && Main.LL28CH3client.readFloatF2(21) == "10.00"));
    }

    [Fact]
    public void BarcodeEntry_ChecksLengthAndDuplicates()
    {
        UI(() => Find<Control>(Main, "tb_CH1Code").Text = "ABC");
        // "ABC" has length 3 against a limit of 8, so the box is emptied and the message names
        // both numbers.
        Assert.Equal("", Text(Main, "tb_CH1Code"));
        Assert.Equal("[CH1]当前条码长度3,限定8", Text(Main, "tb_CH1MainMessage"));
        Assert.Equal("OK", Cycle(1, "DUPL0001", () =>
        {
            UI(() => Find<Control>(Main, "tb_CH1Code").Text = "DUPL0001");
            UI(() => Find<Control>(Main, "tb_CH2Code").Text = "DUPL0001");
            Assert.Equal("", Text(Main, "tb_CH2Code"));
            Assert.Equal("[CH2]当前条码重复", Text(Main, "tb_CH2MainMessage"));
        }));
    }

    [Fact]
    public void TestCycle_OkAndNg_FillGridCountsFilesAndPlc()
    {
        // Channel 2's tester reports leak 12 to force an NG. The default 5 is restored in finally.
        station.Sim.Testers[1].Leak = 12;
        try
        {
            int total = int.Parse(Text(Main, "lb_Total")), ng = int.Parse(Text(Main, "lb_NGnumber"));
            // Channels 1 and 2 run at the same time.
            Task<string> ch2 = Task.Run(() => Cycle(2, "CYCLE002"));
            Assert.Equal("OK", Cycle(1, "CYCLE001"));
            Assert.Equal("NG", ch2.Result);
            // After both results, PLC registers 10 and 11 each read 10, and coils 1004 and 1005
            // get set.
            Assert.Equal(10, station.Sim.Plc.GetRegister(10));
            Assert.Equal(10, station.Sim.Plc.GetRegister(11));
            Assert.True(WaitUntil(() => station.Sim.Plc.GetCoil(1004) && station.Sim.Plc.GetCoil(1005)));
            // The two grids name their result columns differently.
            Assert.Equal(new object[] { "CYCLE001", "OK" }, UI(() => new[] { Grid(1).Rows[0].Cells[1].Value, Grid(1).Rows[0].Cells["Column7"].Value }));
            Assert.Equal(new object[] { "CYCLE002", "NG" }, UI(() => new[] { Grid(2).Rows[0].Cells[1].Value, Grid(2).Rows[0].Cells["dataGridViewTextBoxColumn7"].Value }));
            Assert.Equal((total + 2).ToString(), Text(Main, "lb_Total"));
            Assert.Equal((ng + 1).ToString(), Text(Main, "lb_NGnumber"));
            // One text log per channel per day, named date_channel.txt.
            string txt = File.ReadAllText(TodayFile(DateTime.Today.ToString("yyyy-MM-dd") + "_2.txt"));
            Assert.Contains("CH2 时间", txt);
            Assert.Contains("条形码 CYCLE002 结果NG", txt);
            Assert.Contains("泄漏量12.00Pa", txt);
            // CSV 每次测试一行，列与表头相同；各通道各用一个文件
            Assert.Matches(@"\n\d{4}/\d\d/\d\d \d\d:\d\d:\d\d,CYCLE001,([\d.]+s,){4}[-\d.]+\w+,5\.00Pa,OK\r?\n", File.ReadAllText(TodayFile("在线OK/1_" + DateTime.Today.ToString("yyyyMMdd") + ".csv")));
            Assert.Matches(@",CYCLE002,([\d.]+s,){4}[-\d.]+\w+,12\.00Pa,NG\r?\n", File.ReadAllText(TodayFile("在线NG/2_" + DateTime.Today.ToString("yyyyMMdd") + ".csv")));
            // Called directly with true, the row goes to channel 4's file in the "离线OK" folder.
            Call(Main, "AddCSVLiXianNg", 4, true, "OFFLINE4");
            Assert.Contains(",OFFLINE4,", File.ReadAllText(TodayFile("离线OK/4_" + DateTime.Today.ToString("yyyyMMdd") + ".csv")));
            Assert.Equal("", Text(Main, "tb_CH1Code"));
        }
        finally
        {
            station.Sim.Testers[1].Leak = 5;
        }
    }

    [Fact]
    public void ContinuousTest_RepeatsTheTestAndRecordsEachRun()
    {
        // Set directly on Form1. finally puts back the values other tests rely on.
        Main.m_ContinueTest = true;
        Main.m_ContinueTestCount = 2;
        try
        {
            int total = int.Parse(Text(Main, "lb_Total"));
            Cycle(3, "REPEAT03", null, 30000);
            // Waits for the repeat to finish and clear the code box.
            Assert.True(WaitUntil(() => Rows(3) > 0 && Text(Main, "tb_CH3Code") == "", 30000));
            // Channel 3 shares DataGridView1 with channel 1, so rows are counted by code. Two runs
            // give two rows and two log lines, yet the total rises by one.
            Assert.Equal(2, UI(() => Grid(3).Rows.Cast<DataGridViewRow>().Count(r => "REPEAT03".Equals(r.Cells[1].Value))));
            string txt = File.ReadAllText(TodayFile(DateTime.Today.ToString("yyyy-MM-dd") + "_3.txt"));
            Assert.Equal(2, txt.Split('\n').Count(l => l.Contains("条形码 REPEAT03 结果OK")));
            Assert.Contains(",REPEAT03,", File.ReadAllText(TodayFile("在线OK/3_" + DateTime.Today.ToString("yyyyMMdd") + ".csv")));
            Assert.Equal((total + 1).ToString(), Text(Main, "lb_Total"));
        }
        finally
        {
            Main.m_ContinueTest = false;
            Main.m_ContinueTestCount = 1;
        }
    }

    [Fact]
    public void ProductionReset_AfterConfirmation()
    {
        // The menu action waits for its confirmation box, so it runs on a task while this thread
        // answers Yes.
        Task menu = Task.Run(() => Menu("产能清零", "管理员"));
        Assert.Contains("确定要清零吗", AnswerMessageBox(DialogResult.Yes));
        menu.Wait();
        Assert.Equal(new[] { "0", "0", "0" }, new[] { Text(Main, "lb_Total"), Text(Main, "lb_OKnumber"), Text(Main, "lb_NGnumber") });
        // A newly created ProductionRecord also reports zero.
        Assert.Equal(0, new ProductionRecord().GetTotal());
    }

    [Fact]
    public void TesterStartAndReset_FromTheMenu()
    {
        // Started from the menu with no barcode, channel 4 still runs a full cycle to OK.
        Assert.Equal("OK", Cycle(4, null, () => Menu("CH4仪器启动", "工程师")));
        Menu("CH4仪器启动", "工程师");
        Assert.True(WaitUntil(() => Text(Main, "lb_CH4_Status") == "充气"));
        Menu("CH4仪器-复位", "工程师");
        // Reset clears tester 4's coil 2 and register 1041.
        Assert.True(WaitUntil(() => !station.Sim.Testers[3].GetCoil(2) && station.Sim.Testers[3].GetRegister(1041) == 0));
        Assert.True(WaitUntil(() => Text(Main, "lb_CH4_Status") == "待机"));
        Menu("CH4仪器启动", "操作员");
        // As "操作员" the start item does nothing: coil 2 stays off for the full 1.5 s.
        Assert.False(WaitUntil(() => station.Sim.Testers[3].GetCoil(2), 1500));
    }

    [Fact]
    public void LinkWatch_ShowsNgAndReconnects()
    {
        // The test takes no reconnect step. The main window shows NG within 5 s and OK again
        // within 15 s.
        Main.LL28CH3client.Disconnect();
        Assert.True(WaitUntil(() => Text(Main, "lb_CH3Communication_status") == "NG", 5000));
        Assert.True(WaitUntil(() => Text(Main, "lb_CH3Communication_status") == "OK", 15000));
    }

    [Fact]
    public void VendorLogin_EnablesCodeLengthsAndLogsOutByTimer()
    {
        UI(() => { Main.User = "厂商"; Main.lb_User.Text = "厂商"; });
        // A vendor login enables the code length boxes and starts the UserClear timer.
        Assert.True(UI(() => Main.tb_CH1codeLeng.Enabled && Field<Timer>(Main, "UserClear").Enabled));
        // The tick is called directly instead of waiting for the interval. The timer is then
        // stopped so it cannot fire during later tests.
        Call(Main, "UserClear_Tick", null, EventArgs.Empty);
        UI(() => Field<Timer>(Main, "UserClear").Stop());
        Assert.Equal("操作员", Main.User);
        Assert.False(UI(() => Main.tb_CH1codeLeng.Enabled));
    }

    [Fact]
    public void ClosePrompt_NoKeepsTheStationRunning()
    {
        // Cancel starts false. Answering No to the prompt must set it to true and leave the
        // channel 1 client running.
        FormClosingEventArgs args = new FormClosingEventArgs(CloseReason.UserClosing, false);
        Task closing = Task.Run(() => Call(Main, "Form1_FormClosing", Main, args));
        Assert.Contains("是否继续", AnswerMessageBox(DialogResult.No));
        closing.Wait();
        Assert.True(args.Cancel);
        Assert.True(Main.LL28CH1client.isRunning);
    }

    [Fact]
    public void TcpScanners_FeedTheirChannelsOncePerPartUntilCleared()
    {
        station.Sim.QueueBarcode(1, "TCPCODE1");
        Assert.Equal("OK", Cycle(1, null, () => Assert.True(WaitUntil(() => Text(Main, "tb_CH1Code") == "TCPCODE1"))));
        // The same code queued again is not taken within 3 s, up to button2_Click. For channel 2,
        // button3_Click after each round lets the same code be accepted twice.
        station.Sim.QueueBarcode(1, "TCPCODE1");
        Assert.False(WaitUntil(() => Text(Main, "tb_CH1Code") != "", 3000));
        Click(Main, "button2_Click");
        for (int round = 0; round < 2; round++)
        {
            station.Sim.QueueBarcode(2, "TCPCODE2");
            Assert.Equal("OK", Cycle(2, null, () => Assert.True(WaitUntil(() => Text(Main, "tb_CH2Code") == "TCPCODE2"))));
            Click(Main, "button3_Click");
        }
    }

    [Fact]
    public void KeyboardWedge_FillsTheFirstEmptyCodeBox()
    {
        Assert.Equal("OK", Cycle(1, null, () => UI(() =>
        {
            // 按键从窗口启动时的焦点进入消息循环（没有窗口管理器，SendKeys 找不到活动窗口，所以直接交给 X11 驱动）
            station.StartFocus.Focus();
            // SendKeys.Parse fills its private static keys queue from the string.
            // XplatUI.SendInput then delivers that queue to the start-focus control's handle.
            typeof(SendKeys).GetMethod("Parse", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "WEDGE001{ENTER}" });
            object keys = typeof(SendKeys).GetField("keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { station.StartFocus.Handle, keys });
        })));
        // Rows[0] holds the newest row, so the typed code reached channel 1's empty box and ENTER
        // started the test.
        Assert.Equal("WEDGE001", UI(() => Grid(1).Rows[0].Cells[1].Value));
    }

    [Fact]
    public void NavBar_EachScreenItemOpensItsScreen()
    {
        var bar = Find<Sunny.UI.UINavBar>(Main, "uiNavBar1");
        // Collects the second-level items under the nav bar's top-level menus.
        var leaves = UI(() => bar.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToList());
        string[] screens = { "测试参数", "存储设置", "仪器网络设置", "扫码器设置", "PLC控制", "PLC通讯配置", "PLC网口配置", "MES设置", "登录", "权限设置", "报警记录", "厂商配置", "高级功能设置" };
        // The vendor user can open every listed item. finally resets the user to "操作员".
        Main.User = "厂商";
        try
        {
            // Single throws if a screen name is missing from the menu or appears twice.
            foreach (ToolStripMenuItem item in screens.Select(text => leaves.Single(i => i.Text == text)))
            {
                int open = UI(() => Application.OpenForms.Count);
                UI(() => item.PerformClick());
                // The new screen is taken as the last open form, and the count check shows that
                // exactly one form was added.
                Form form = UI(() => Application.OpenForms.Cast<Form>().Last());
                Assert.True(open + 1 == UI(() => Application.OpenForms.Count), item.Text);
                UI(() => form.Close());
            }
        }
        finally
        {
            Main.User = "操作员";
        }
    }

    [Fact]
    public void ExcelFile_GetsARowPerFinishedTest()
    {
        // Channel 1's Excel file for today, in the CH1 folder.
        string file = TodayFile("CH1/1_" + DateTime.Today.ToString("yyyyMMdd") + ".xls");
        Main.filesave.Excel = true;
        try
        {
            foreach (string code in new[] { "EXCEL001", "EXCEL002" })
            {
                Cycle(1, code);
                // Mono 下 Marshal.ReleaseComObject 对替代品抛异常：行已保存，再弹出错误框
                Assert.Contains("Excel写入错误", AnswerMessageBox());
            }
        }
        finally
        {
            Main.filesave.Excel = false;
        }
        string text = File.ReadAllText(file);
        // Both codes are in the file, the first one before the second.
        Assert.True(text.IndexOf("EXCEL001") >= 0 && text.IndexOf("EXCEL001") < text.IndexOf("EXCEL002"), text);
    }

    [Fact]
    public void Mes_OnlineCheckInAndCheckOut()
    {
        // Switching MES online shows a box, which must be answered before the menu call returns.
        Task online = Task.Run(() => Menu("MES在线/离线", "管理员"));
        Assert.Contains("初始化链接MES 成功", AnswerMessageBox());
        online.Wait();
        station.Sim.Testers[1].Leak = 12;
        try
        {
            Assert.Equal("MES在线", Text(Main, "lb_MESswitch"));
            Assert.Equal(System.Drawing.Color.Green, UI(() => Find<Control>(Main, "pb_MESswitch").BackColor));
            Task<string> ch2 = Task.Run(() => Cycle(2, "MESCODE2"));
            Assert.Equal("OK", Cycle(1, "MESCODE1"));
            Assert.Equal("NG", ch2.Result);
            // Channel 1, which passed, checks out as PASS. Channel 2, which failed, checks out as
            // NG and shows a message in its main box.
            Assert.True(WaitUntil(() => Text(Main, "lb_CH1MES_OUTstatus") == "PASS" && Text(Main, "lb_CH2MES_OUTstatus") == "NG"));
            Assert.Equal("PASS", Text(Main, "lb_CH1MES_INstatus"));
            Assert.Contains("CH2 出站NG:", Text(Main, "tb_CH2MainMessage"));
        }
        finally
        {
            station.Sim.Testers[1].Leak = 5;
            // The same menu item switches MES back offline.
            Menu("MES在线/离线", "管理员");
        }
        Assert.Equal("MES离线", Text(Main, "lb_MESswitch"));
    }
}
