/*
 * Runs the station's settings windows against the live main form Form1.f1 and checks that what
 * each one saves reaches both Form1's fields and config.json: role passwords, MES arguments, the
 * four serial scanner ports, the auto-connect switches and the error list. Controls are found by
 * name, handlers are invoked by name, and message-box texts are compared through the static
 * members imported from Station. Every test undoes its changes in a finally block. It puts Form1's
 * fields back and calls CleanUp, which closes leftover windows of the six types used here, invokes
 * the 注销 menu handler and deletes the config keys the test wrote.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using SLC1_N;
using Xunit;
using static Station;

[Collection("station")]
public class NewScreenTests
{
    /// <summary>
    /// xUnit passes the shared Station of the "station" collection; it is not stored, and the tests
    /// use Station only through its static members.
    /// </summary>
    public NewScreenTests(Station station) { }

    private static void Set(Form form, string name, string text) => UI(() => Find<Control>(form, name).Text = text);

    /// <summary>
    /// A form counts as closed once it is absent from Application.OpenForms, which a closed form
    /// leaves; a form that was never shown would pass as well.
    /// </summary>
    private static bool Closed(Form form) => UI(() => !Application.OpenForms.Cast<Form>().Contains(form));

    private static void CleanUp(params string[] keys)
    {
        // The matches are copied with ToArray before any is closed, because Close removes a form
        // from Application.OpenForms, and changing that collection while it is being enumerated
        // throws.
        UI(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is Form_LogOn || f is UserManagement || f is Form_HQMESconfig || f is Form_SaomaSet || f is Warning || f is Form_RootSet).ToArray()) f.Close(); });
        Call(Form1.f1, "uiNavBar1_MenuItemClick", "注销", 0, 0);
        JsonConfig config = new JsonConfig("config.json");
        foreach (string key in keys) config.RemoveKey(key);
    }

    [Fact]
    public void PasswordSetInUserManagement_IsTheOneLogOnChecks()
    {
        try
        {
            Form_LogOn first = FromMenu<Form_LogOn>("登录");
            UI(() => Find<ComboBox>(first, "cb_Role").SelectedItem = "工程师");
            Click(first, "bt_LogOn_Click"); // never given a password: the empty one
            Assert.Equal("工程师", Form1.f1.User);
            UserManagement users = FromMenu<UserManagement>("权限设置");
            UI(() => Find<ComboBox>(users, "cb_Role").SelectedItem = "管理员");
            Set(users, "tb_NewPassword", "pw8");
            Set(users, "tb_Confirm", "pw9");
            // The mismatched entries pw8 and pw9 must be refused with this message, and no
            // Password_管理员 key may reach config.json.
            Assert.Equal("两次输入的密码不一致", Box(users, "bt_Save_Click"));
            Assert.False(new JsonConfig("config.json").ContainsKey("Password_管理员"));
            Set(users, "tb_Confirm", "pw8");
            Assert.Equal("保存成功", Box(users, "bt_Save_Click"));
            Call(Form1.f1, "uiNavBar1_MenuItemClick", "注销", 0, 0);

            Form_LogOn logOn = FromMenu<Form_LogOn>("登录");
            UI(() => Find<ComboBox>(logOn, "cb_Role").SelectedItem = "管理员");
            Assert.Equal("密码错误", Box(logOn, "bt_LogOn_Click")); // the empty password no longer fits
            // After 注销, a refused log-on leaves the user at 操作员, in both Form1.User and the
            // lb_User label.
            Assert.Equal("操作员", Form1.f1.User);
            Assert.Equal("操作员", Text(Form1.f1, "lb_User"));
            Set(logOn, "tb_Password", "pw8");
            Click(logOn, "bt_LogOn_Click");
            // The right password closes the log-on window and sets 管理员 in both places.
            Assert.True(Closed(logOn));
            Assert.Equal("管理员", Form1.f1.User);
            Assert.Equal("管理员", Text(Form1.f1, "lb_User"));
        }
        finally { CleanUp("Password_管理员"); }
    }

    [Fact]
    public void HQMESconfig_SavedArgumentsReachForm1()
    {
        // Both instance fields and the static m_LINE are saved first, because saving the form
        // overwrites them on Form1 and the finally block must put them back.
        string action = Form1.f1.m_ActionName, tools = Form1.f1.m_Tools, line = Form1.m_LINE;
        try
        {
            Form_HQMESconfig form = FromMenu<Form_HQMESconfig>("MES设置");
            Set(form, "tb_ActionName", "ACT9");
            Set(form, "tb_Tools", "TOOL9");
            Set(form, "tb_LINE", "L9");
            Click(form, "bt_Save_Click");
            Assert.True(Closed(form));
            Assert.Equal(("ACT9", "TOOL9", "L9"), (Form1.f1.m_ActionName, Form1.f1.m_Tools, Form1.m_LINE));
            // Only MES_LINE is read back from config.json; CleanUp still deletes all three MES
            // keys.
            Assert.Equal("L9", new JsonConfig("config.json").GetValue<string>("MES_LINE"));
        }
        finally
        {
            Form1.f1.m_ActionName = action; Form1.f1.m_Tools = tools; Form1.m_LINE = line;
            CleanUp("MES_ActionName", "MES_Tools", "MES_LINE");
        }
    }

    [Fact]
    public void SaomaSet_AppliesEveryPortAndReportsEachOneThatCannotOpen()
    {
        SerialPort[] ports = { Form1.f1.SerialPort_CH1Saoma, Form1.f1.SerialPort_CH2Saoma, Form1.f1.SerialPort_CH3Saoma, Form1.f1.SerialPort_CH4Saoma };
        string[] names = ports.Select(p => p.PortName).ToArray();
        int[] bauds = ports.Select(p => p.BaudRate).ToArray();
        // Nine keys: Saoma_PortName and Saoma_BaudRate for channels 1 to 4, then
        // SerialSaoma_Enabled, all deleted afterwards.
        string[] keys = Enumerable.Range(1, 4).SelectMany(i => new[] { "Saoma_PortName" + i, "Saoma_BaudRate" + i }).Append("SerialSaoma_Enabled").ToArray();
        try
        {
            Form_SaomaSet form = FromMenu<Form_SaomaSet>("扫码器设置");
            for (int i = 1; i <= 4; i++)
            {
                // Channel i gets COM(i + 4), so CH1 to CH4 become COM5 to COM8, all at 115200.
                Set(form, "cb_Port" + i, "COM" + (i + 4));
                Set(form, "cb_Baud" + i, "115200");
            }
            UI(() => Find<CheckBox>(form, "chk_SerialSaoma").Checked = true);
            // One bad baud rate on CH3 must stop the whole apply: the status names CH3, the
            // enabled flag stays false and no port name changes, so all four are validated before
            // any port is touched.
            Set(form, "cb_Baud3", "fast");
            Click(form, "bt_Open_Click");
            Assert.Equal("CH3波特率错误", Text(form, "lb_Status"));
            Assert.False(Form1.f1.serialport_saoma_Enabled);
            Assert.Equal(names, ports.Select(p => p.PortName));

            Set(form, "cb_Baud3", "115200");
            Click(form, "bt_Open_Click");
            Assert.True(Form1.f1.serialport_saoma_Enabled);
            Assert.Equal(new[] { "COM5", "COM6", "COM7", "COM8" }, ports.Select(p => p.PortName));
            Assert.All(ports, p => Assert.Equal(115200, p.BaudRate));
            // lb_Status holds one line per channel, separated by CR LF. The test expects COM5 to
            // COM8 to fail to open, so each line must start with CHn： and carry text other than
            // 已打开 or 未打开.
            string[] status = Text(form, "lb_Status").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(4, status.Length);
            for (int i = 0; i < 4; i++)
                Assert.Matches($"^CH{i + 1}：(?!已打开|未打开).+", status[i]); // each its own error
            Click(form, "bt_Close_Click");
            Assert.DoesNotContain(ports, p => p.IsOpen);
        }
        finally
        {
            Form1.f1.serialport_saoma_Enabled = false;
            // Open ports are closed before PortName is set back, since SerialPort throws
            // InvalidOperationException when PortName changes while the port is open.
            UI(() => { for (int i = 0; i < 4; i++) { if (ports[i].IsOpen) ports[i].Close(); ports[i].PortName = names[i]; ports[i].BaudRate = bauds[i]; } });
            CleanUp(keys);
        }
    }

    [Fact]
    public void RootSet_AutoConnectSwitchReachesForm1()
    {
        try
        {
            Form_RootSet form = FromMenu<Form_RootSet>("厂商配置");
            // CH2 auto-connect must start checked; the finally block sets ch2AutoConnect back to
            // true for the next run.
            Assert.True(UI(() => Find<CheckBox>(form, "chk_CH2AutoConnect").Checked));
            UI(() => Find<CheckBox>(form, "chk_CH2AutoConnect").Checked = false);
            Click(form, "bt_Save_Click");
            Assert.True(Closed(form));
            Assert.False(Form1.f1.ch2AutoConnect);
            // Only CH2 changes; the other three switches stay true.
            Assert.True(Form1.f1.ch1AutoConnect && Form1.f1.ch3AutoConnect && Form1.f1.ch4AutoConnect);
            // With true as the default, a missing key would fail the assertion, so it passes only
            // when false was saved.
            Assert.False(new JsonConfig("config.json").GetValue("ch2AutoConnect", true));
        }
        finally
        {
            Form1.f1.ch2AutoConnect = true;
            CleanUp("ch1AutoConnect", "ch2AutoConnect", "ch3AutoConnect", "ch4AutoConnect");
        }
    }

    [Fact]
    public void Warning_ListsErrorsNewestFirstWithoutInfoOrExceptionLines()
    {
        // A fresh GUID tag filters out log lines from other tests and earlier runs.
        string tag = Guid.NewGuid().ToString("N");
        try
        {
            // The first error is logged before the window opens and the rest after, so the second
            // error has to come in through bt_Refresh_Click.
            selnoviaLog.Instance.Error(tag + " first");
            Warning form = FromMenu<Warning>("报警记录");
            selnoviaLog.Instance.Info(tag + " info");
            selnoviaLog.Instance.Error(tag + " second", new Exception(tag + " inner"));
            Click(form, "bt_Refresh_Click");
            string[] items = UI(() => Find<ListBox>(form, "lst_Warning").Items.Cast<object>().Select(o => o.ToString()).Where(s => s.Contains(tag)).ToArray());
            // Exactly two tagged lines: the info line and any line with the inner exception's tag
            // must both be left out.
            Assert.Equal(2, items.Length);
            // Newest first: the second error is listed above the first.
            Assert.EndsWith("[ERROR] " + tag + " second", items[0]);
            Assert.EndsWith("[ERROR] " + tag + " first", items[1]);
        }
        finally { CleanUp(); }
    }
}
