/*
 * Event handlers and helpers for the main form of a four-channel station, each channel named CH1
 * to CH4. Barcodes arrive from four serial scanners, are checked against per-channel length boxes
 * and decoded on the UI thread, then written into the channel code boxes. Each code box's
 * TextChanged handler checks the code again, loads instrument parameters, writes PLC coils and,
 * when MES is on, runs the MES inbound check on a background task. That task reports its result to
 * a PLC register under plcLock. Timers flush memory, blank the MES labels when MES is off, demote
 * the vendor role, and watch the four instrument clients, reconnecting them after repeated
 * failures. The navigation menu opens settings forms gated by the current User role, and
 * MES_Switch toggles MES and saves the state to config.json.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using LL28METER;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Threading;
using System.Diagnostics;
using Microsoft.VisualBasic.Devices;
using System.Reflection;
using Microsoft.VisualBasic.Logging;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;
using ListView = System.Windows.Forms.ListView;
using System.Media;
using System.Diagnostics.Eventing.Reader;
using Sunny.UI;

namespace SLC1_N
{   
    public partial class Form1 : Form
    {

        /// <summary>
        /// Sets a TextBox's text, and optionally its fore color, from any thread. It does nothing
        /// once the box is disposed or once cts has been cancelled. Off the UI thread it posts the
        /// update with BeginInvoke, so the caller does not wait for it. An ObjectDisposedException
        /// raised while posting is swallowed.
        /// </summary>
        private void SetUITextBox(TextBox textbox, string text, Color? color = null)
        {
            try
            {
                // 检查控件是否已释放或取消
                if (textbox.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (textbox.InvokeRequired)
                {
                    // BeginInvoke only queues the delegate, and the form can close before it runs,
                    // so the delegate checks IsDisposed again before touching the control.
                    textbox.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!textbox.IsDisposed)
                        {
                            textbox.Text = text;
                            // A null color leaves the current ForeColor as it is; only the text
                            // changes.
                            if (color.HasValue)
                            {
                                textbox.ForeColor = color.Value;
                            }
                        }
                    }));
                }
                else
                {
                    if (!textbox.IsDisposed)
                    {
                        textbox.Text = text;
                        if (color.HasValue) textbox.ForeColor = color.Value;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // 忽略已释放的控件异常
            }
        }
        /// <summary>
        /// Sets a UIProcessBar value from any thread, using the same dispose, cancel and
        /// BeginInvoke guards as SetUITextBox.
        /// </summary>
        private void SetProgressBar(Sunny.UI.UIProcessBar progressBar, int value)
        {
            try
            {
                // 检查控件是否已释放或取消
                if (progressBar.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (progressBar.InvokeRequired)
                {
                    progressBar.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!progressBar.IsDisposed)
                        {
                            // The value is capped at Maximum, so 120 on a bar whose Maximum is 100
                            // shows 100.
                            progressBar.Value = Math.Min(value, progressBar.Maximum);
                        }
                    }));
                }
                else
                {
                    if (!progressBar.IsDisposed)
                    {
                        progressBar.Value = Math.Min(value, progressBar.Maximum);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // 忽略已释放的控件异常
            }
        }

        /// <summary>
        /// Changes a UIProcessBar maximum from any thread, using the same guards as SetProgressBar.
        /// </summary>
        private void SetProgressBarMax(Sunny.UI.UIProcessBar progressBar, int maximum)
        {
            try
            {
                // 检查控件是否已释放或取消
                if (progressBar.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (progressBar.InvokeRequired)
                {
                    progressBar.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!progressBar.IsDisposed)
                        {
                            // Maximum is set first, and then a Value above it is pulled down. For
                            // example, Value 80 with a new maximum of 50 leaves Value at 50.
                            progressBar.Maximum = maximum;
                            if (progressBar.Value > maximum)
                            {
                                progressBar.Value = maximum;
                            }
                        }
                    }));
                }
                else
                {
                    if (!progressBar.IsDisposed)
                    {
                        progressBar.Maximum = maximum;
                        if (progressBar.Value > maximum) progressBar.Value = maximum;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // 忽略已释放的控件异常
            }
        }

        /// <summary>
        /// Dispatches navigation menu clicks by item text in four groups. The first needs a
        /// non-empty User other than 操作员, the second is open to everyone, the third needs 厂商 or
        /// 工程师, and the fourth needs 厂商. Every test is a separate if rather than else-if, so the
        /// one item whose text matches runs, and only if the role allows it. Several items have
        /// empty bodies and do nothing.
        /// </summary>
        private void uiNavBar1_MenuItemClick(string itemText, int menuIndex, int pageIndex)
        {
            // A null or empty User, or the operator role, skips the whole first group, so none of
            // these settings forms can open.
            if (!string.IsNullOrEmpty(User) && User != "操作员")
            {
                if (itemText == "PLC控制")
                {
                    Form_PLCcontrol form_PLCcontrol = new Form_PLCcontrol();
                    // The coil-write signal is wired before OpenForm. If a form with the same Name
                    // is already open, OpenForm disposes this new instance, and the form already
                    // open keeps its own wiring.
                    form_PLCcontrol.Signal_PLC_WriteCoil += Slot_PLC_WriteCoil;
                    OpenForm(form_PLCcontrol, false);

                }
                if (itemText == "PLC通讯配置")
                {
                    Form_PLC_Serialport form_PLC_Serialport = new Form_PLC_Serialport();
                    OpenForm(form_PLC_Serialport, false);
                }
                if (itemText == "PLC网口配置")
                {
                    Form_PLC_TCP form_PLC_TCP = new Form_PLC_TCP();
                    OpenForm(form_PLC_TCP, false);
                }
                if (itemText == "产能清零")
                {


                    // The production counters are cleared only after a Yes answer. The zeroed
                    // total, OK, NG and OK-rate values are then sent through UploadProductionData.
                    DialogResult result = MessageBox.Show("确定要清零吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        m_production.Clear();
                        UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());

                    }
                }
                if (itemText == "测试参数")
                {
                    Electricity eletricity = new Electricity();
                    eletricity.Signal_PLC_WriteCoil += Slot_PLC_WriteCoil;
                    OpenForm(eletricity, false);

                }
                if (itemText == "存储设置")
                {
                    Form_Save form_Save = new Form_Save();
                    OpenForm(form_Save, false);
                }
                if (itemText == "仪器网络设置")
                {
                    Form_NetworkSet form_NetworkSet = new Form_NetworkSet();
                    OpenForm(form_NetworkSet, false);
                }
                if (itemText == "MES在线/离线")
                {

                    // Turns MES on or off; see MES_Switch for the case where connecting fails.
                    MES_Switch();
                }

                

                if (itemText == "查看UPH")
                {
                }
                if (itemText == "扫码器设置")
                {
                    Form_SaomaSet form_SaomaSet = new Form_SaomaSet("SerialPort");
                    OpenForm(form_SaomaSet, false);
                }
                if (itemText == "复测数据")
                {
                }
                if (itemText == "权限设置")
                {
                    UserManagement userManagement = new UserManagement();
                    OpenForm(userManagement, false);

                }
                if (itemText == "报警记录")
                {
                    Warning warning = new Warning();
                    OpenForm(warning, false);

                }
                if (itemText == "清理日志")
                {
                    // Removes old log files through the log singleton, passing 30 to ClearOldLogs.
                    selnoviaLog.Instance.ClearOldLogs(30);
                }
            }


            if (itemText == "PLC重连")
            {
            }
            if(itemText == "段别查询")
            {
            }
            // MES settings and login are available to every role, including the operator.
            if(itemText == "MES设置")
            {
                Form_HQMESconfig form_HQMESconfig = new Form_HQMESconfig();
                OpenForm(form_HQMESconfig,false);
            }
            if(itemText == "登录")
            {
                Form_LogOn form_LogOn = new Form_LogOn();
                OpenForm(form_LogOn, false);
            }
            if(itemText == "注销")
            {
                // Logging out resets both the User field and the role label, and locks the four
                // code-length boxes, so the length limits cannot be edited until a higher role
                // logs in.
                User = "操作员";
                lb_User.Text = "操作员";
                tb_CH1codeLeng.Enabled = false;
                tb_CH2codeLeng.Enabled = false;
                tb_CH3codeLeng.Enabled = false;
                tb_CH4codeLeng.Enabled = false;
            }
            if(itemText == "MES日志")
            {
            }



            // The start and reset items only assign a command value to the channel's workstation
            // field. Any action follows from code that reads that field.
            if (User == "厂商" || User == "工程师")
            {
                if (itemText == "CH1仪器启动")
                {
                        ch1workstation = yiqi.start;

                }
                if (itemText == "CH2仪器启动")
                {
                        ch2workstation = yiqi.start;
                }
                if (itemText == "CH3仪器启动")
                {
                        ch3workstation = yiqi.start;
                }

                if (itemText == "CH4仪器启动")
                {
                    ch4workstation = yiqi.start;
                }
                if (itemText == "CH1仪器-复位")
                {

                        ch1workstation = yiqi.rst;
                }
                if (itemText == "CH2仪器-复位")
                {
                        ch2workstation = yiqi.rst;
                }
                if (itemText == "CH3仪器-复位")
                {
                        ch3workstation = yiqi.rst;
                }
                if (itemText == "CH4仪器-复位")
                {
                        ch4workstation = yiqi.rst;
                }
                if (itemText == "厂商配置")
                {

                    Form_RootSet form_RootSet = new Form_RootSet();
                    OpenForm(form_RootSet, false);

                }
            }
            // The advanced compensation form opens only for the 厂商 role, not for 工程师.
            if (User == "厂商")
            {
                if (itemText == "高级功能设置")
                {

                    LeakCompensate leak = new LeakCompensate();
                    OpenForm(leak, false);

                }
            }
        }

        /// <summary>
        /// Toggles the MES connection state and writes the result to the MESswitch key in
        /// config.json, so it survives a restart. Turning MES off always succeeds. Turning it on
        /// succeeds only when HQMES_Init returns true; otherwise the state stays offline. The label
        /// text set here matters, because timer1_Tick checks for exactly "MES离线".
        /// </summary>
        private void MES_Switch()
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            if (m_MESswitch)
            {
                m_MESswitch = false;
                lb_MESswitch.Text = "MES离线";
                pb_MESswitch.BackColor = Color.Red;
                jsonConfig.SetValue("MESswitch", false);
            }
            else
            {
                if(HQMES_Init())
                {
                    m_MESswitch = true;
                    lb_MESswitch.Text = "MES在线";
                    pb_MESswitch.BackColor = Color.Green;
                    jsonConfig.SetValue("MESswitch", true);
                }
                else
                {
                    m_MESswitch = false;
                    lb_MESswitch.Text = "MES离线";
                    pb_MESswitch.BackColor = Color.Red;
                    jsonConfig.SetValue("MESswitch", false);
                }
                
            }
        }




        /// <summary>
        /// Colors the rows of DataGridView1 by their Column7 result: OK is green, NG is red and
        /// anything else is blue. The loop stops at Count - 1, so the last row is left as it is.
        /// Every row is re-checked each time any row is about to paint.
        /// </summary>
        private void DataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            for (int i = 0; i < this.DataGridView1.Rows.Count - 1; i++)
            {
                if (DataGridView1.Rows[i].Cells["Column7"].Value.ToString() == "OK")
                    DataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
                if (DataGridView1.Rows[i].Cells["Column7"].Value.ToString() == "NG")
                    DataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                if (DataGridView1.Rows[i].Cells["Column7"].Value.ToString() != "NG" && DataGridView1.Rows[i].Cells["Column7"].Value.ToString() != "OK")
                    DataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// Colors DataGridView2 the same way, reading the result from the
        /// dataGridViewTextBoxColumn7 cell.
        /// </summary>
        private void DataGridView2_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {

            for (int i = 0; i < DataGridView2.Rows.Count - 1; i++)
            {
                if (DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() == "OK")
                    DataGridView2.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
                if (DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() == "NG")
                    DataGridView2.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                if (DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() != "NG" && DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() != "OK")
                    DataGridView2.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;

            }
        }
        //=================================退出软件=======================================
        private void uiHeaderButton1_Click(object sender, EventArgs e)
        {

            Environment.Exit(0);
        }

        /// <summary>
        /// Turns bytes into uppercase hex with two digits per byte and no separators. For example,
        /// {0x0A, 0xFF} gives "0AFF". A null array returns an empty string.
        /// </summary>
        public string ByteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            try
            {
                if (bytes != null)
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        returnStr += bytes[i].ToString("X2"); //ToString("X2") 为C#中的方法，X2表示以十六进制表示，2表示每次2位，所有可以原样定位。
                    }
                }
                return returnStr;
            }
            catch (Exception)
            {
                return returnStr;
            }
        }
        /// <summary>
        /// Parses a hex string into bytes after removing spaces, two characters per byte. The
        /// length is halved with integer division, so an odd trailing character is dropped: "0A F"
        /// becomes "0AF", which gives one byte, 0x0A. A pair that is not valid hex makes the method
        /// return null. A null input throws inside Replace, before the try block.
        /// </summary>
        private static byte[] StrtoHexbyte(string hexstring)
        {
            hexstring = hexstring.Replace(" ", "");
            byte[] buffer = new byte[hexstring.Length / 2];
            try
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                    buffer[i] = Convert.ToByte(hexstring.Substring(i * 2, 2), 16);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return buffer;
        }

        /// <summary>
        /// Each tick forces a memory flush. While MES is shown as offline it also blanks all eight
        /// MES inbound and outbound status labels, so no stale PASS or NG stays visible.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            FlushMemory();
            if (lb_MESswitch.Text == "MES离线")
            {
                lb_CH1MES_INstatus.Text = "";
                lb_CH2MES_INstatus.Text = "";
                lb_CH3MES_INstatus.Text = "";
                lb_CH4MES_INstatus.Text = "";
                lb_CH1MES_OUTstatus.Text = "";
                lb_CH2MES_OUTstatus.Text = "";
                lb_CH3MES_OUTstatus.Text = "";
                lb_CH4MES_OUTstatus.Text = "";

            }
        }
        /// <summary>
        /// Runs a full garbage collection and waits for finalizers. On Windows NT it then calls
        /// SetProcessWorkingSetSize with -1 and -1, which asks Windows to trim the process working
        /// set.
        /// </summary>
        public static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        /// <summary>
        /// The role timeout is skipped on the one machine whose name matches the fixed name.
        /// Elsewhere, when f1's role label reads 厂商, the role falls back to 操作員's plain operator
        /// value 操作员 in both the label and the User field.
        /// </summary>
        private void UserClear_Tick(object sender, EventArgs e)
        {
            if (Environment.MachineName.Trim() == "build-pc.example")
            {
                return;
            }
            if (f1.lb_User.Text == "厂商")
            {
                lb_User.Text = "操作员";
                User = "操作员";
            }
        }

        /// <summary>
        /// The four code-length boxes are editable only for 厂商 or 管理员. Any other label text, 工程师
        /// included, locks them.
        /// </summary>
        private void Admin_TextChanged(object sender, EventArgs e)
        {
            if (lb_User.Text == "厂商" || lb_User.Text == "管理员")
            {
                tb_CH1codeLeng.Enabled = true;
                tb_CH2codeLeng.Enabled = true;
                tb_CH3codeLeng.Enabled = true;
                tb_CH4codeLeng.Enabled = true;
            }
            else
            {
                tb_CH1codeLeng.Enabled = false;
                tb_CH2codeLeng.Enabled = false;
                tb_CH3codeLeng.Enabled = false;
                tb_CH4codeLeng.Enabled = false;
            }
        }

        /// <summary>
        /// When the role is 厂商, UserClear starts with a 600000 ms interval, which is 10 minutes.
        /// When it fires, UserClear_Tick demotes the role.
        /// </summary>
        private void Admin_TabIndexChanged(object sender, EventArgs e)
        {
            if (lb_User.Text == "厂商")
            {
                UserClear.Interval = 600000;
                UserClear.Start();
            }
        }

        /// <summary>
        /// Clears the CH1 code and its remembered old code, and sets the inbound label to "##".
        /// Emptying the box fires CH1Code_TextChanged, which only moves focus back to the box.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            tb_CH1Code.Text = "";
            ch1_oldcode = "";
            lb_CH1MES_INstatus.Text = "##";
        }

        /// <summary>
        /// Does the same for CH2: clears the code box, ch2_oldcode and the inbound status.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            tb_CH2Code.Text = "";
            ch2_oldcode = "";
            lb_CH2MES_INstatus.Text = "##";
        }

        /// <summary>
        /// Clears the CH3 code box and marks its inbound status "##".
        /// </summary>
        private void bt_code3clear_Click(object sender, EventArgs e)
        {
            tb_CH3Code.Text = "";
            ch1_oldcode = "";
            lb_CH3MES_INstatus.Text = "##";
        }

        /// <summary>
        /// Clears the CH4 code box and marks its inbound status "##".
        /// </summary>
        private void bt_code4clear_Click(object sender, EventArgs e)
        {
            tb_CH4Code.Text = "";
            ch1_oldcode = "";
            lb_CH4MES_INstatus.Text = "##";

        }
        /// <summary>
        /// Shows a form without blocking, keeping at most one open per form Name. If a form with
        /// the same Name is already open, that form is activated and shown, and the new frm is
        /// disposed, so callers must not use frm after this call. Otherwise frm is shown centered
        /// on the screen. A null form is ignored.
        /// </summary>
        public void OpenForm(Form frm, bool isStatic = false)
        {
            if (frm == null) return;
            foreach (Form item in Application.OpenForms)
            {
                if (item.Name == frm.Name)
                {
                    item.Activate();
                    item.Show();
                    frm.Dispose();
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    return;
                }

            }
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }



        /// <summary>
        /// Checks the four instrument clients on each tick and shows OK or NG for each. For a
        /// client that is null or not running, with auto-connect enabled, a counter grows by one
        /// per tick. On every sixth failing tick the client is stopped, disconnected, reconnected
        /// to its IP address and restarted. For example, ticks 1 to 5 only count, tick 6 reconnects
        /// and tick 12 tries again.
        /// </summary>
        private void timer_yiqiRun_Tick(object sender, EventArgs e)
        {
            //检查4个client的IsRunning的状态，并显示在client那里。如果连接不上时不断尝试重新连接。
            try
            {
                // CH1 检测
                if (LL28CH1client != null && LL28CH1client.isRunning)
                {
                    lb_CH1Communication_status.Text = "OK";
                    lb_CH1Communication_status.ForeColor = Color.Green;
                    // A running client resets its counter, so the six-tick wait starts again after
                    // any later failure.
                    ch1ReconnectCount = 0; // 重连成功重置计数器
                }
                else
                {
                    lb_CH1Communication_status.Text = "NG";
                    lb_CH1Communication_status.ForeColor = Color.Red;

                    if (ch1AutoConnect)
                    {
                        ch1ReconnectCount++;
                        if (ch1ReconnectCount % 6 == 0)
                        {
                            // With a null client the null-conditional calls do nothing, but the
                            // counter still grows and the label stays NG.
                            LL28CH1client?.Stop();
                            LL28CH1client?.Disconnect();
                            LL28CH1client?.Connect(ch1ipaddress);
                            LL28CH1client?.Start();
                        }
                    }
                }

                // CH2 检测
                if (LL28CH2client != null && LL28CH2client.isRunning)
                {
                    lb_CH2Communication_status.Text = "OK";
                    lb_CH2Communication_status.ForeColor = Color.Green;
                    ch2ReconnectCount = 0;
                }
                else
                {
                    lb_CH2Communication_status.Text = "NG";
                    lb_CH2Communication_status.ForeColor = Color.Red;

                    if (ch2AutoConnect)
                    {
                        ch2ReconnectCount++;
                        if (ch2ReconnectCount % 6 == 0)
                        {
                            LL28CH2client?.Stop();
                            LL28CH2client?.Disconnect();
                            LL28CH2client?.Connect(ch2ipaddress);
                            LL28CH2client?.Start();
                        }
                    }
                }

                // CH3 检测
                if (LL28CH3client != null && LL28CH3client.isRunning)
                {
                    lb_CH3Communication_status.Text = "OK";
                    lb_CH3Communication_status.ForeColor = Color.Green;
                    ch3ReconnectCount = 0;
                }
                else
                {
                    lb_CH3Communication_status.Text = "NG";
                    lb_CH3Communication_status.ForeColor = Color.Red;

                    if (ch3AutoConnect)
                    {
                        ch3ReconnectCount++;
                        if (ch3ReconnectCount % 6 == 0)
                        {
                            LL28CH3client?.Stop();
                            LL28CH3client?.Disconnect();
                            LL28CH3client?.Connect(ch3ipaddress);
                            LL28CH3client?.Start();
                        }
                    }
                }

                // CH4 检测
                if (LL28CH4client != null && LL28CH4client.isRunning)
                {
                    lb_CH4Communication_status.Text = "OK";
                    lb_CH4Communication_status.ForeColor = Color.Green;
                    ch4ReconnectCount = 0;
                }
                else
                {
                    lb_CH4Communication_status.Text = "NG";
                    lb_CH4Communication_status.ForeColor = Color.Red;

                    if (ch4AutoConnect)
                    {
                        ch4ReconnectCount++;
                        if (ch4ReconnectCount % 6 == 0)
                        {
                            LL28CH4client?.Stop();
                            LL28CH4client?.Disconnect();
                            LL28CH4client?.Connect(ch4ipaddress);
                            LL28CH4client?.Start();
                        }
                    }
                }
            }
            catch (OverflowException)
            {
                // 异常时重置所有计数器
                ch1ReconnectCount = 0;
                ch2ReconnectCount = 0;
                ch3ReconnectCount = 0;
                ch4ReconnectCount = 0;
            }
        }


        /// <summary>
        /// Puts a scanned code into the first empty channel box, in order CH1 to CH4, and records
        /// which box it used. When all four boxes are full it rotates to the box after the last one
        /// used: last box 4 goes to 1, and last box 2 goes to 3. Each assignment fires that
        /// channel's TextChanged checks.
        /// </summary>
        private void UpdateCodeBox(string CODE)
        {
            // 条码填充逻辑
            if (string.IsNullOrEmpty(tb_CH1Code.Text))
            {
                tb_CH1Code.Text = CODE;
                lastUseCodebox = 1;
            }
            else if (string.IsNullOrEmpty(tb_CH2Code.Text))
            {
                tb_CH2Code.Text = CODE;
                lastUseCodebox = 2;
            }
            else if (string.IsNullOrEmpty(tb_CH3Code.Text))
            {
                tb_CH3Code.Text = CODE;
                lastUseCodebox = 3;
            }
            else if (string.IsNullOrEmpty(tb_CH4Code.Text))
            {
                tb_CH4Code.Text = CODE;
                lastUseCodebox = 4;
            }
            else
            {
                // 替换逻辑：替换最后一次输入框之后的输入框
                lastUseCodebox = (lastUseCodebox % 4) + 1; // 轮询机制
                switch (lastUseCodebox)
                {
                    case 1:
                        tb_CH1Code.Text = CODE;
                        break;
                    case 2:
                        tb_CH2Code.Text = CODE;
                        break;
                    case 3:
                        tb_CH3Code.Text = CODE;
                        break;
                    case 4:
                        tb_CH4Code.Text = CODE;
                        break;
                }
            }
        }

        /// <summary>
        /// Handles data from the CH1 scanner on the serial port's event thread. It sleeps 50 ms so
        /// the rest of the scan can arrive, needs more than one byte, and reads everything
        /// available. Invoke then runs the decoding synchronously on the UI thread. Any exception
        /// is logged with its stack trace, not rethrown.
        /// </summary>
        private void SerialPort_CH1Saoma_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                //延时50ms
                System.Threading.Thread.Sleep(50);
                int byteRead = SerialPort_CH1Saoma.BytesToRead;
                if (byteRead > 1)
                {
                    byte[] buff = new byte[byteRead];
                    SerialPort_CH1Saoma.Read(buff, 0, byteRead);
                    this.Invoke(new Action(() =>
                    {
                        // Decodes with the system default code page, then removes spaces, CR and
                        // LF, so "AB 12\r\n" becomes "AB12".
                        string strRecv = Encoding.Default.GetString(buff);//默认从串口读取的是acill码，转换
                        strRecv = strRecv.Replace(" ", "").Replace("\r", "").Replace("\n", "");

                        Console.WriteLine("扫码枪1串口收到:" + strRecv);
                        // A code already in any of the four boxes is dropped, and the port buffer
                        // is flushed, so the same code cannot be loaded onto two channels.
                        if (tb_CH1Code.Text == strRecv ||
                                        tb_CH2Code.Text == strRecv ||
                                        tb_CH3Code.Text == strRecv ||
                                        tb_CH4Code.Text == strRecv)
                        {
                            SerialPort_CH1Saoma.DiscardInBuffer();

                        }
                        else
                        {

                            // The code is accepted only when its length, as text, equals the
                            // trimmed CH1 length box. For example, a 10-character code needs the
                            // box to read "10". Setting the text fires CH1Code_TextChanged, which
                            // checks again.
                            if (strRecv.Length.ToString() == tb_CH1codeLeng.Text.Trim())
                            {
                                tb_CH1Code.Text = strRecv;
                            }
                            else
                            {
                            }
                            // The input buffer is flushed whether or not the code was accepted, so
                            // bytes left over from this scan do not start the next read.
                            SerialPort_CH1Saoma.DiscardInBuffer();

                        }


                    }));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error("串口扫码枪1接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        /// <summary>
        /// Handles the CH2 scanner the same way as the CH1 handler, using SerialPort_CH2Saoma and
        /// checking the length against tb_CH2codeLeng.
        /// </summary>
        private void SerialPort_CH2Saoma_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                //延时50ms
                System.Threading.Thread.Sleep(50);
                int byteRead = SerialPort_CH2Saoma.BytesToRead;
                if (byteRead > 1)
                {
                    byte[] buff = new byte[byteRead];
                    SerialPort_CH2Saoma.Read(buff, 0, byteRead);
                    this.Invoke(new Action(() =>
                    {
                        string strRecv = Encoding.Default.GetString(buff);//默认从串口读取的是acill码，转换
                        strRecv = strRecv.Replace(" ", "").Replace("\r", "").Replace("\n", "");

                        Console.WriteLine("扫码枪2串口收到:" + strRecv);
                        if (tb_CH1Code.Text == strRecv ||
                                        tb_CH2Code.Text == strRecv ||
                                        tb_CH3Code.Text == strRecv ||
                                        tb_CH4Code.Text == strRecv)
                        {
                            SerialPort_CH2Saoma.DiscardInBuffer();

                        }
                        else
                        {

                            // Only a code whose length matches the CH2 length box reaches
                            // tb_CH2Code; other lengths are ignored without a message.
                            if (strRecv.Length.ToString() == tb_CH2codeLeng.Text.Trim())
                            {
                                tb_CH2Code.Text = strRecv;
                            }
                            else
                            {
                            }

                            SerialPort_CH2Saoma.DiscardInBuffer();



                        }
                    }));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error("串口扫码枪2接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        /// <summary>
        /// Handles the CH3 scanner the same way, using its own port and tb_CH3codeLeng for the
        /// length check.
        /// </summary>
        private void SerialPort_CH3Saoma_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                //延时50ms
                System.Threading.Thread.Sleep(50);
                int byteRead = SerialPort_CH3Saoma.BytesToRead;
                if (byteRead > 1)
                {
                    byte[] buff = new byte[byteRead];
                    SerialPort_CH3Saoma.Read(buff, 0, byteRead);
                    this.Invoke(new Action(() =>
                    {
                        string strRecv = Encoding.Default.GetString(buff);//默认从串口读取的是acill码，转换
                        strRecv = strRecv.Replace(" ", "").Replace("\r", "").Replace("\n", "");

                        Console.WriteLine("扫码枪3串口收到:" + strRecv);
                        if (tb_CH1Code.Text == strRecv ||
                                        tb_CH2Code.Text == strRecv ||
                                        tb_CH3Code.Text == strRecv ||
                                        tb_CH4Code.Text == strRecv)
                        {
                            SerialPort_CH3Saoma.DiscardInBuffer();

                        }
                        else
                        {

                            if (strRecv.Length.ToString() == tb_CH3codeLeng.Text.Trim())
                            {
                                tb_CH3Code.Text = strRecv;
                            }

                            SerialPort_CH3Saoma.DiscardInBuffer();

                        }

                    }));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error("串口扫码枪3接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }

        /// <summary>
        /// Handles the CH4 scanner the same way, using its own port and tb_CH4codeLeng for the
        /// length check.
        /// </summary>
        private void SerialPort_CH4Saoma_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                //延时50ms
                System.Threading.Thread.Sleep(50);
                int byteRead = SerialPort_CH4Saoma.BytesToRead;
                if (byteRead > 1)
                {
                    byte[] buff = new byte[byteRead];
                    SerialPort_CH4Saoma.Read(buff, 0, byteRead);
                    this.Invoke(new Action(() =>
                    {
                        string strRecv = Encoding.Default.GetString(buff);//默认从串口读取的是acill码，转换
                        strRecv = strRecv.Replace(" ", "").Replace("\r", "").Replace("\n", "");

                        Console.WriteLine("扫码枪4串口收到:" + strRecv);
                        if (tb_CH1Code.Text == strRecv ||
                                        tb_CH2Code.Text == strRecv ||
                                        tb_CH3Code.Text == strRecv ||
                                        tb_CH4Code.Text == strRecv)
                        {
                            SerialPort_CH4Saoma.DiscardInBuffer();

                        }
                        else
                        {

                            if (strRecv.Length.ToString() == tb_CH4codeLeng.Text.Trim())
                            {
                                tb_CH4Code.Text = strRecv;

                            }

                            SerialPort_CH4Saoma.DiscardInBuffer();

                        }

                    }));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error("串口扫码枪4接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        #region//==============================================正压泄漏工位=============================================

        /// <summary>
        /// Runs when the CH1 code changes. An empty box only regains focus. A non-empty code must
        /// match the length box and differ from the other three codes. When it passes, the channel
        /// is set to positive-pressure mode, the instrument parameters are written, two PLC coils
        /// are set, and the inbound step runs. When it fails, a message is shown and the box is
        /// cleared, which runs this handler again with empty text.
        /// </summary>
        private void CH1Code_TextChanged(object sender, EventArgs e)
        {
            if (!Sunny.UI.StringEx.IsNullOrEmpty(tb_CH1Code.Text))
            {
                // Lengths are compared as text, so a length box holding anything other than a
                // plain number never matches and every code is rejected.
                bool lengthValid = tb_CH1Code.Text.Length.ToString() == tb_CH1codeLeng.Text.Trim();
                bool codeUnique = tb_CH1Code.Text != tb_CH2Code.Text
                                && tb_CH1Code.Text != tb_CH3Code.Text
                                && tb_CH1Code.Text != tb_CH4Code.Text;

                if (lengthValid && codeUnique)
                {
                    CH1NowMode = "正压";
                    // Writes the CH1 "P" parameter set to the instrument as a block of registers,
                    // starting at the InflationTime address.
                    LL28CH1client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(1, "P").GetArray());
                    Slot_PLC_WriteCoil(1008, false);//复位泄压
                    Slot_PLC_WriteCoil(1000, GetYiqiParam(1, "P").opmode);//写入模式
                    Console.WriteLine("CH1Code_TextChanged()");

                    if (m_MESswitch)
                    {
                        // The code is read here on the UI thread, because the background task
                        // below must not read the TextBox itself.
                        string code = tb_CH1Code.Text;   // 在界面线程上取条码，入站在后台线程
                        Task.Run(() =>
                        {
                            // ruzhan returns a success flag and an error text. On success the
                            // inbound label shows PASS and PLC register 10 gets 10. On failure the
                            // label shows NG, the error appears in the CH1 message box, and
                            // register 10 gets 0.
                            var (isSuccess, errorMsg) = ruzhan(code, m_ActionName, m_Tools);
                            if (isSuccess)
                            {
                                SetLabelText(lb_CH1MES_INstatus, "PASS", Color.Green);

                                // Connected is checked before taking plcLock. Every channel's
                                // register writes share this lock, so writes from concurrent tasks
                                // do not overlap on the client.
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock) // 添加锁机制确保线程安全
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(10, 10);
                                            selnoviaLog.Instance.Info("CH1入站 PLC写入10");

                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error("CH1入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                SetLabelText(lb_CH1MES_INstatus, "NG", Color.Red);
                                SetUITextBox(tb_CH1MainMessage, "CH1 入站NG:" + errorMsg);


                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock) // 添加锁机制确保线程安全
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(10, 0);
                                            selnoviaLog.Instance.Info("CH1入站 PLC写入0");
                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error("CH1入站 PLC写入0异常 ,行号" + ex.StackTrace + " ", ex);
                                        }
                                    }
                                }
                            }
                            // The outbound label is cleared after every inbound attempt, pass or
                            // fail, so an outbound result from the previous part does not stay on
                            // screen.
                            SetLabelText(lb_CH1MES_OUTstatus, "");
                        });
                    }
                    else
                    {
                        // With MES off there is no inbound check: register 10 gets 10 straight
                        // away, as if the inbound step had passed.
                        if (HCPLC_client.Connected)
                        {
                            lock (plcLock) // 添加锁机制确保线程安全
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(10, 10);
                                    selnoviaLog.Instance.Info("CH1入站 PLC写入10");
                                }
                                catch (Exception ex)
                                {
                                    selnoviaLog.Instance.Error("CH1入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A length failure takes priority. When both checks fail, only the length
                    // message is shown, for example "当前条码长度8,限定10".
                    if (!lengthValid)
                        SetUITextBox(tb_CH1MainMessage, $"[CH1]当前条码长度{tb_CH1Code.Text.Length},限定{tb_CH1codeLeng.Text}");
                    else if (!codeUnique)
                        SetUITextBox(tb_CH1MainMessage, "[CH1]当前条码重复");
                    tb_CH1Code.Text = "";
                }
            }
            else
            {
                tb_CH1Code.Focus();
            }

        }

        /// <summary>
        /// Does the same as CH1Code_TextChanged for CH2, using parameter index 2, coils 1009 and
        /// 1001, and PLC register 11 for the inbound result.
        /// </summary>
        private void CH2Code_TextChanged(object sender, EventArgs e)
        {
            if (!Sunny.UI.StringEx.IsNullOrEmpty(tb_CH2Code.Text))
            {
                bool lengthValid = tb_CH2Code.Text.Length.ToString() == tb_CH2codeLeng.Text.Trim();
                bool codeUnique = tb_CH2Code.Text != tb_CH1Code.Text
                                && tb_CH2Code.Text != tb_CH3Code.Text
                                && tb_CH2Code.Text != tb_CH4Code.Text;

                if (lengthValid && codeUnique)
                {
                    CH2NowMode = "正压";
                    LL28CH2client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(2, "P").GetArray());
                    Slot_PLC_WriteCoil(1009, false);//复位泄压
                    Slot_PLC_WriteCoil(1001, GetYiqiParam(2, "P").opmode);//写入模式
                    Console.WriteLine("CH2Code_TextChanged()");

                    if (m_MESswitch)
                    {
                        // The code is captured on the UI thread so that the inbound task works on
                        // a plain string rather than the control.
                        string code = tb_CH2Code.Text;   // 在界面线程上取条码，入站在后台线程
                        Task.Run(() =>
                        {
                            var (isSuccess, errorMsg) = ruzhan(code, m_ActionName, m_Tools);
                            if (isSuccess)
                            {
                                SetLabelText(lb_CH2MES_INstatus, "PASS", Color.Green);

                                // Register 11 is written under the shared plcLock, so CH1 and CH2
                                // results cannot interleave on the PLC client.
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock) // 添加锁机制确保线程安全
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(11, 10);
                                            selnoviaLog.Instance.Info("CH2入站 PLC写入10");
                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error("CH2入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                SetLabelText(lb_CH2MES_INstatus, "NG", Color.Red);
                                SetUITextBox(tb_CH2MainMessage, "CH2 入站NG:" + errorMsg);


                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock) // 添加锁机制确保线程安全
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(11, 0);
                                            selnoviaLog.Instance.Info("CH2入站 PLC写入0");

                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error("CH2入站 PLC写入0异常 ,行号" + ex.StackTrace + " ", ex);
                                        }
                                    }
                                }
                            }
                            SetLabelText(lb_CH2MES_OUTstatus, "");
                        });
                    }
                    else
                    {
                        // With MES offline, register 11 gets 10 directly, with no inbound check.
                        if (HCPLC_client.Connected)
                        {
                            lock (plcLock) // 添加锁机制确保线程安全
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(11, 10);
                                    selnoviaLog.Instance.Info("CH2入站 PLC写入10");
                                }
                                catch (Exception ex)
                                {
                                    selnoviaLog.Instance.Error("CH2入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // As for CH1, the length message takes priority over the duplicate message,
                    // and the box is then cleared, which fires this handler again with empty text.
                    if (!lengthValid)
                        SetUITextBox(tb_CH2MainMessage, $"[CH2]当前条码长度{tb_CH2Code.Text.Length},限定{tb_CH2codeLeng.Text}");
                    else if (!codeUnique)
                        SetUITextBox(tb_CH2MainMessage, $"[CH2]当前条码重复");
                    tb_CH2Code.Text = "";
                }
            }
            else
            {
                tb_CH2Code.Focus();
            }

        }


        #endregion//------------------------------------------检测工位条码内容改变-------------------------------------------
    }
}
