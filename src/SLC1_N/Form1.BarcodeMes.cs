/*
 * Handles barcode entry for channels 3 and 4, scanner keystrokes, timed clearing of the message
 * boxes, and the MES check-in and check-out calls. A valid barcode writes the positive-pressure
 * parameter set to that channel's LL28 instrument and sets two PLC coils. It then either runs
 * ruzhan on a pool task and writes 10 or 0 to PLC holding register 12 (channel 3) or 13 (channel
 * 4), or writes 10 at once when MES is off. HQMES_Init must set the static hMes before ruzhan or
 * chuzhan make any MES call. ruzhan also stores G_CHECKFLOWID, which the channel state machines
 * later pass to chuzhan.
 */
using EasyModbus;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic.Logging;
using Sunny.UI;
using static System.Net.Mime.MediaTypeNames;
using Label = System.Windows.Forms.Label;
using Log = Microsoft.VisualBasic.Logging.Log;

namespace SLC1_N
{
    public partial class Form1
        
        : Form
    {
        #region 条码输入框变更激活版

        //CH3条码框变更激活
        private void CH3Code_TextChanged(object sender, EventArgs e)
        {
            // An empty box means there is nothing to check; the else branch only returns focus so
            // the next scan lands here.
            if (!String.IsNullOrEmpty(tb_CH3Code.Text))
            {
                //初始化各个参数
                //0.长度判定
                bool lengthValid = tb_CH3Code.Text.Length.ToString() == tb_CH3codeLeng.Text.Trim();

                //参数检测
                bool codeUnique = tb_CH3Code.Text != tb_CH1Code.Text && tb_CH3Code.Text != tb_CH2Code.Text && tb_CH3Code.Text != tb_CH4Code.Text;

                //3初始化
                if (lengthValid && codeUnique)
                {
                    CH3NowMode = "正压";
                    LL28CH3client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(3, "P").GetArray());//启动的时候需要全程状态同步一次
                    Slot_PLC_WriteCoil(1010, false);//视觉H置0用作拍照启动
                    // The coil value is the opmode from GetYiqiParam(3, "P"), the same call that
                    // supplied the register array just written.
                    Slot_PLC_WriteCoil(1002, GetYiqiParam(3, "P").opmode);//控制仪器启动
                    Console.WriteLine("CH3Code_TextChanged()");

                    if (m_MESswitch)
                    {
                        string code = tb_CH3Code.Text;   // 在界面线程上取条码，入站在后台线程
                        // The MES round trip runs on a pool thread, so every control update inside
                        // goes through SetLabelText or SetUITextBox rather than touching controls
                        // directly.
                        Task.Run(() =>
                        {
                            //mes入站
                            var (isSuccess, errorMsg) = ruzhan(code, m_ActionName, m_Tools);
                            // On success the PLC gets 10 in holding register 12; the write is
                            // tried only while the client reports connected, and a failed write is
                            // logged, not retried.
                            if (isSuccess) { SetLabelText(lb_CH3MES_INstatus, "PASS", Color.Green);
                                if (HCPLC_client.Connected)
                                {
                                    // plcLock keeps this pool-thread write from overlapping any
                                    // other PLC access in this class that takes the same lock.
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(12, 10);//通知PLC入站是ok的
                                            selnoviaLog.Instance.Info($"CH3入站 PLC写入10");
                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error($"CH3入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                        }
                                    }
                                }

                                }
                            else
                            {
                                // The MES error text goes to the channel 1 message box, which the
                                // shared clear timer empties later; register 12 gets 0.
                                SetLabelText(lb_CH3MES_INstatus, "NG", Color.Red);
                                SetUITextBox(tb_CH1MainMessage, "CH3 入站NG:" + errorMsg);
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(12, 0);//通知PLC入站NG;
                                            selnoviaLog.Instance.Info($"CH3入站 PLC写入0");

                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error($"CH3入站 PLC写入0异常 ,行号" + ex.StackTrace + " ", ex);

                                        }
                                    }
                                }


                            }
                            // The check-out label is blanked whatever the check-in result, so a
                            // PASS or NG left from the previous part does not stay on screen.
                            SetLabelText(lb_CH3MES_OUTstatus, "");
                        });
                    }
                    else
                    {
                        // With MES off the check-in counts as passed, but nothing reaches the PLC
                        // while it is disconnected.
                        if (HCPLC_client.Connected)
                        {
                            lock (plcLock)
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(12, 10);//通知PLC入站是ok的;不走mes的时候就直接OK
                                    selnoviaLog.Instance.Info($"CH3入站 PLC写入10");
                                }
                                catch (Exception ex)
                                {
                                    selnoviaLog.Instance.Error($"CH3入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                }
                            }
                        }
                    }
                }
                else
                {//清空并且输出格式改变
                    // When both checks fail the length message wins; blanking the box then
                    // discards the rejected code.
                    if (!lengthValid) SetUITextBox(tb_CH1MainMessage, $"[CH3]当前条码长度{tb_CH3Code.Text.Length},限定{tb_CH3codeLeng.Text}");
                    else if (!codeUnique) SetUITextBox(tb_CH1MainMessage, $"[CH3]当前条码重复");
                    tb_CH3Code.Text = "";
                }

            }
            else
            {
                tb_CH3Code.Focus();
            }
        }
        private void CH4Code_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(tb_CH4Code.Text))
            {
                //初始化各个参数
                //0.长度判定
                bool lengthValid = tb_CH4Code.Text.Length.ToString() == tb_CH4codeLeng.Text.Trim();

                //参数检测
                bool codeUnique = tb_CH4Code.Text != tb_CH1Code.Text && tb_CH4Code.Text != tb_CH2Code.Text && tb_CH4Code.Text != tb_CH3Code.Text;

                //3初始化
                if (lengthValid && codeUnique)
                {
                    CH4NowMode = "正压";
                    LL28CH4client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(4, "P").GetArray());//启动的时候需要全程状态同步一次
                    Slot_PLC_WriteCoil(1011, false);//视觉H置0用作拍照启动
                    Slot_PLC_WriteCoil(1003, GetYiqiParam(4, "P").opmode);//控制仪器启动
                    Console.WriteLine("CH4Code_TextChanged()");

                    // Channel 4 follows the same steps as channel 3, with coils 1011 and 1003 and
                    // PLC holding register 13.
                    if (m_MESswitch)
                    {
                        string code = tb_CH4Code.Text;   // 在界面线程上取条码，入站在后台线程
                        Task.Run(() =>
                        {
                            //mes入站
                            var (isSuccess, errorMsg) = ruzhan(code, m_ActionName, m_Tools);
                            if (isSuccess)
                            {
                                SetLabelText(lb_CH4MES_INstatus, "PASS", Color.Green);
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(13, 10);//通知PLC入站是ok的
                                            selnoviaLog.Instance.Info($"CH4入站 PLC写入10");

                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error($"CH4入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);

                                        }
                                    }
                                }
                            }
                            else
                            {
                                SetLabelText(lb_CH4MES_INstatus, "NG", Color.Red);
                                // Channel 4 errors go to the channel 2 message box, just as
                                // channel 3 errors go to the channel 1 box.
                                SetUITextBox(tb_CH2MainMessage, "CH4 入站NG:" + errorMsg);
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(13, 0);//通知PLC入站NG;
                                            selnoviaLog.Instance.Info($"CH4入站 PLC写入0");

                                        }
                                        catch (Exception ex)
                                        {
                                            selnoviaLog.Instance.Error($"CH4入站 PLC写入0异常 ,行号" + ex.StackTrace + " ", ex);

                                        }
                                    }
                                }
                            }
                            SetLabelText(lb_CH4MES_OUTstatus, "");
                        });
                    }
                    else
                    {
                        if (HCPLC_client.Connected)
                        {
                            lock (plcLock)
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(13, 10);//通知PLC入站是ok的;不走mes的时候就直接OK
                                    selnoviaLog.Instance.Info($"CH4入站 PLC写入10");

                                }
                                catch (Exception ex)
                                {
                                    selnoviaLog.Instance.Error($"CH4入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);

                                }
                            }
                        }
                    }
                }
                else
                {//清空并且输出格式改变
                    // The same rejection rules as channel 3, reported in the channel 2 message
                    // box.
                    if (!lengthValid) SetUITextBox(tb_CH2MainMessage, $"[CH4]当前条码长度{tb_CH4Code.Text.Length},限定{tb_CH4codeLeng.Text}");
                    else if (!codeUnique) SetUITextBox(tb_CH2MainMessage, $"[CH4]当前条码重复");
                    tb_CH4Code.Text = "";
                }

            }
            else
            {
                tb_CH4Code.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Stop then Start restarts the countdown, so both boxes clear one interval after the
        /// latest message in either box, not after the first.
        /// </summary>
        private void tb_CH1MainMessage_TextChanged(object sender, EventArgs e)
        {
            timer_ClearMainMessage.Stop();
            timer_ClearMainMessage.Start();
        }


        private void tb_CH2MainMessage_TextChanged(object sender, EventArgs e)
        {
            timer_ClearMainMessage.Stop();
            timer_ClearMainMessage.Start();
        }

        /// <summary>
        /// Stopping first makes each clear a one-shot until a new message restarts the timer.
        /// </summary>
        private void timer_ClearMainMessage_Tick(object sender, EventArgs e)
        {
            timer_ClearMainMessage.Stop();
            tb_CH1MainMessage.Clear();
            tb_CH2MainMessage.Clear();
        }

        private void bt_test_Click(object sender, EventArgs e)
        {
        }

        private void bt_test2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applied only when TCP scanning is enabled and the client exists; text that does not
        /// parse as an integer leaves the client's previous length in place.
        /// </summary>
        private void tb_CH1codeLeng_TextChanged(object sender, EventArgs e)
        {
            if (tcpSaoma_Enabled && saomaClient1 != null && int.TryParse(tb_CH1codeLeng.Text, out int codeLength))
            {

                saomaClient1.codeLength = codeLength;
            }
        }

        private void tb_CH2codeLeng_TextChanged(object sender, EventArgs e)
        {
            if (tcpSaoma_Enabled && saomaClient2 != null && int.TryParse(tb_CH2codeLeng.Text, out int codeLength))
            {
                saomaClient2.codeLength = codeLength;
            }
        }

        /// <summary>
        /// Calls Slot_SaomaStart for channels 1 to 4 in order, each with false.
        /// </summary>
        private void timer_SaomaStart_Tick(object sender, EventArgs e)
        {
            Slot_SaomaStart(1, false);
            Slot_SaomaStart(2, false);
            Slot_SaomaStart(3, false);
            Slot_SaomaStart(4, false);
        }



        private void timer_nowTime_Tick(object sender, EventArgs e)
        {
            // 设置当前时间到标签
            string time = DateTime.Now.ToString("HH:mm:ss");
            lb_NowTime.Text = time;
        }

        /// <summary>
        /// Returns the first IPv4 entry in the host's DNS address list; a host with only IPv6
        /// entries ends in the exception below.
        /// </summary>
        private string GetLocalIPv4()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork) // IPv4
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No IPv4 address found.");
        }

        //扫码枪键盘输入
        private void tb_CHxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys are taken when whole-form monitoring is on or the sender is a UITextBox;
            // marking them handled keeps the characters out of the box itself, so a code reaches
            // the screen only through UpdateCodeBox.
            if (monitorAllInput || sender is UITextBox)
            {
                ProcessKeyPress(e.KeyChar);
                e.Handled = true;
            }
        }

        private void ProcessKeyPress(char keyChar)
        {
            // 输入间隔超时认为是新的扫码
            if ((DateTime.Now - lastKeyTime).TotalMilliseconds > timeoutMs)
            {
                codeBuff.Clear();
            }
            lastKeyTime = DateTime.Now;

            // A scanner ending codes with CR LF, e.g. "ABC\r\n", delivers "ABC" on the CR; the LF
            // then finds an empty buffer and the empty check skips it.
            if (keyChar == '\r' || keyChar == '\n')
            {
                string code = codeBuff.ToString().Trim();
                if (!string.IsNullOrEmpty(code))
                {
                    UpdateCodeBox(code);
                }
                codeBuff.Clear();
            }
            else
            {
                codeBuff.Append(keyChar);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only when monitoring every key; the base call still runs, so KeyPress subscribers on
            // the form are raised.
            if (monitorAllInput)
            {
                ProcessKeyPress(e.KeyChar);
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        private void chk_SaomaFocus_CheckedChanged(object sender, EventArgs e)
        {
            monitorAllInput = chk_SaomaFocus.Checked;
            // Turning monitoring on also focuses the form; turning it off only clears the flag.
            if (monitorAllInput)
            {
                this.Focus();
            }
        }

        #region 提供给MES开发商作写日志用
        //提供给C++写日志
        public static int WriteLogFile(System.Text.StringBuilder data)
        {
            // Log callback handed to MES initialization; it ignores the text and reports 0.
            return 0;
        }

        public static bool HQMES_Init()
        {
            // 102400-character reply buffer; InfoLen goes by reference so the call can change it.
            int InfoLen = 1024 * 100;
            System.Text.StringBuilder sInfo = new StringBuilder(InfoLen);

            //只能链接MES一次
            if (hMes == 0)
            {
                // Storing the delegate in the static tempFunc keeps it referenced beyond this
                // call.
                tempFunc = WriteLogFile;

                //MES链接初始化
                if (MesInit(tempFunc, ref hMes, sInfo, ref InfoLen) == 0)//正常0   错误应该返回 1.1 1.2等错误码
                {
                    //链接MES 成功
                    JObject jsonInfo = (JObject)JsonConvert.DeserializeObject(sInfo.ToString());
                    string MesVer = "";
                    MesVer = jsonInfo.GetValue("H_MSG") == null ? "" : jsonInfo.GetValue("H_MSG").ToString();

                    MessageBox.Show("初始化链接MES 成功 ！MEShelper版本：" + MesVer);
                    return true;
                }
                else
                {
                    // hMes returns to 0 so a later call tries to connect again.
                    hMes = 0;
                    MessageBox.Show("初始化链接MES 失败！");
                    return false;
                }
            }
            else
            {
                // Any non-zero handle is taken as already connected, so no second init is made.
                return true; //已经链接过MES
            }
        }

        //入站   -----------------------------------
        public static (bool OK, string ng) ruzhan(string SN, string ActionName, string toolName)
        {
            int InfoLen = 1024 * 100;
            System.Text.StringBuilder sInfo = new StringBuilder(InfoLen);

            if (hMes != 0)
            {
                string H = "";
                string H_MSG = "";
                string G_RET_DATA = "";
                string NeedLoad = "";
                selnoviaLog.Instance.MESDebug($"入站 SN:{SN} - ActionName:{ActionName} - toolName:{toolName} - sInfo:{sInfo} - InfoLen:{InfoLen}");
                // Success needs a 0 return and an H_MSG equal to exactly "MES response:"; any
                // other message, empty included, returns false together with that message.
                if (MesStart(hMes, SN, ActionName, toolName, sInfo, ref InfoLen) == 0)
                {
                    selnoviaLog.Instance.MESDebug("入站 OK:" + SN + " - sInfo:" + sInfo.ToString());

                    JObject jsonInfo = (JObject)JsonConvert.DeserializeObject(sInfo.ToString());

                    // DATA carries JSON as text, so it is parsed a second time.
                    string dataText = jsonInfo.GetValue("DATA")?.ToString() ?? "";
                    JObject jsonData = (JObject)JsonConvert.DeserializeObject(dataText);

                    string CSN = jsonData?.GetValue("CSN")?.ToString() ?? "";   // 回复没有 DATA 时 jsonData 为 null
                    // Written to the static field on every 0 return from MesStart, even when H_MSG
                    // then fails the check; one field serves all channels, so the latest check-in
                    // wins.
                    G_CHECKFLOWID = jsonData?.GetValue("G_CHECKFLOWID")?.ToString() ?? "";
                    H_MSG = jsonInfo.GetValue("H_MSG")?.ToString() ?? "";
                    G_RET_DATA = jsonInfo.GetValue("G_RET_DATA")?.ToString() ?? "";
                    NeedLoad = jsonInfo.GetValue("NeedLoad")?.ToString() ?? "";

                    if (!string.IsNullOrEmpty(H_MSG) && (H_MSG == "MES response:"))
                    {
                        return (true, H_MSG);
                    }
                    else
                    {
                        return (false, H_MSG);

                    }
                }
                else
                {
                    selnoviaLog.Instance.MESDebug("入站 NG:" + SN + " - sInfo:" + sInfo.ToString());
                    JObject jsonInfo = (JObject)JsonConvert.DeserializeObject(sInfo.ToString());
                    H_MSG = jsonInfo.GetValue("H_MSG") == null ? "" : jsonInfo.GetValue("H_MSG").ToString();

                    // On a non-zero return the whole raw reply becomes the error text, not just
                    // H_MSG.
                    return (false, sInfo.ToString());
                }
            }
            else
            {
                // Without an init this shows a message box and returns the still-empty buffer as
                // the error text.
                MessageBox.Show("请初始化MES链接！");
                return (false,sInfo.ToString());
            }
        }
        


        //出站   ------------------------------------

        //checkFlowId根据流水号获取为空可以走全部的，
        public static (bool flag, string errorMessage) chuzhan(int CH, string SN, string ActionName, string Tools, string checkFlowId, bool result)
        {
            int InfoLen = 1024 * 100;
            StringBuilder sInfo = new StringBuilder(InfoLen);

            if (hMes != 0)
            {

                string errorCode = "0";
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The error code sent to MES is "0" for a pass and "NG" for a fail.
                if (result)
                {
                    errorCode = "0"; //detectionResult pass
                }
                else
                {
                    errorCode = "NG";
                    sInfo.Append("泄漏量超出设定范围");
                }
                // Each channel adds its test-pressure label joined to its unit label, and the
                // float at register index 38 to two decimals; for example "12.50" with "KPa" and a
                // float of 0.347 give Xlvall "12.50KPa" and Csvall "0.35". A channel outside 1 to
                // 4 adds neither key.
                switch (CH)
                {
                    case 1:
                        dic["Xlvall"] = f1.lb_CH1_TestPressure.Text + f1.lb_CH1_PressureUnit.Text;
                        dic["Csvall"] = f1.LL28CH1client.readFloatF2(38);
                        break;
                    case 2:
                        dic["Xlvall"] = (f1.lb_CH2_TestPressure.Text) + (f1.lb_CH2_PressureUnit.Text);
                        dic["Csvall"] = (f1.LL28CH2client.readFloatF2(38));
                        break;
                    case 3:
                        dic["Xlvall"] = (f1.lb_CH3_TestPressure.Text) + (f1.lb_CH3_PressureUnit.Text);
                        dic["Csvall"] = (f1.LL28CH3client.readFloatF2(38));
                        break;
                    case 4:
                        dic["Xlvall"] = (f1.lb_CH4_TestPressure.Text) + (f1.lb_CH4_PressureUnit.Text);
                        dic["Csvall"] = (f1.LL28CH4client.readFloatF2(38));
                        break;

                }

                dic["G_OP_LINE"] = m_LINE;
                // The time text uses the current culture's default format.
                dic["DateTime"] = System.DateTime.Now.ToString();
                dic["G_CHECKFLOWID"] = checkFlowId;
                string allData = Newtonsoft.Json.JsonConvert.SerializeObject(dic);

                string XL_SNType = "1";
                
                selnoviaLog.Instance.MESDebug($"出站-通道{CH} " + $"MesEnd2：hMes:{hMes}-SN:{SN}-SNType:{XL_SNType}-ActionName:{ActionName}-toolName:{Tools}-ErrorCode:{errorCode}-AllData:{allData}-strdata:{sInfo}-len:{InfoLen}");
                if (MesEnd2(hMes, SN, XL_SNType, ActionName, Tools,
                errorCode, allData, sInfo, ref InfoLen) == 0)  //POST 完工
                {
                    selnoviaLog.Instance.MESDebug($"出站-通道{CH} OK:{SN} - sInfo:{sInfo.ToString()}");
                    JObject jsonInfo = (JObject)JsonConvert.DeserializeObject(sInfo.ToString());
                    string G_NEXTWS = jsonInfo.GetValue("G_NEXTWS") == null ? "" : jsonInfo.GetValue("G_NEXTWS").ToString();
                    // A pass needs G_NEXTWS to contain "过站成功" or "测试PASS"; otherwise G_NEXTWS,
                    // possibly empty, is returned as the error.
                    if (!string.IsNullOrEmpty(G_NEXTWS) && (G_NEXTWS.Contains("过站成功") || G_NEXTWS.Contains("测试PASS")))
                    {
                        return (true, G_NEXTWS);
                    }
                    else
                    {
                        return (false, G_NEXTWS);
                    }

                }
                else
                {
                    selnoviaLog.Instance.MESDebug($"出站-通道{CH} NG:{SN} - sInfo:{sInfo.ToString()}");
                    return (false, sInfo.ToString());
                }
            }
            else
            {
                MessageBox.Show("请初始化MES链接！");
                return (false, sInfo.ToString());
            }
        }
        #endregion

        #region //切换mode中
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Stopping first makes this tick one-shot; the instrument writes then run on a pool
            // thread, off the UI thread.
            timer2.Stop();
            Task.Run(() =>
            {//CH1测试默认正压
                // Channels are set up in order 1 to 4, each getting its parameters before its two
                // PLC coils.
                CH1NowMode = "正压";
                LL28CH1client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(1, "P").GetArray());//启动的时候需要全程状态同步一次
                Slot_PLC_WriteCoil(1008, false);//视觉H置0用作拍照启动
                Slot_PLC_WriteCoil(1000, GetYiqiParam(1, "P").opmode);//控制仪器启动
                

                //CH2测试默认正压
                CH2NowMode = "正压";
                LL28CH2client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(2, "P").GetArray());//启动的时候需要全程状态同步一次
                Slot_PLC_WriteCoil(1009, false);//视觉H置0用作拍照启动
                Slot_PLC_WriteCoil(1001, GetYiqiParam(2, "P").opmode);//控制仪器启动

                //CH3测试默认正压
                CH3NowMode = "正压";
                LL28CH3client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(3, "P").GetArray());//启动的时候需要全程状态同步一次
                Slot_PLC_WriteCoil(1010, false);//视觉H置0用作拍照启动
                Slot_PLC_WriteCoil(1002, GetYiqiParam(3, "P").opmode);//控制仪器启动

                //CH4测试默认正压
                CH4NowMode = "正压";
                LL28CH4client.writeRegisters((int)_28Addr.InflationTime, GetYiqiParam(4, "P").GetArray());//启动的时候需要全程状态同步一次
                Slot_PLC_WriteCoil(1011, false);//视觉H置0用作拍照启动
                Slot_PLC_WriteCoil(1003, GetYiqiParam(4, "P").opmode);//控制仪器启动
            });

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
