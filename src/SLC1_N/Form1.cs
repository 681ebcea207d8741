/*
 * Handles barcode scanners, PLC coil writes, leak-tester parameter loading and the per-channel
 * test state machines for the main form. TCPSaoma_Init builds two SaomaClient instances from
 * config.json. Their callbacks pass barcodes to TCPCode_DataReceived, which checks the length,
 * drops a repeat of the last code, fills the channel's code box and optionally runs the MES
 * check-in through ruzhan. Each RunMachine loop sleeps 500 ms and then calls its CHnmachine until
 * the token is cancelled. CH1machine moves ch1workstation through standby, prepare, test and
 * finish by polling LL28CH1client's coils and registers. At finish it stores the record, updates
 * production counts, writes the report, does the MES check-out and signals PLC coil 1004.
 */
using System;
using System.Collections.Generic;
using Sunny.UI;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        private void TCPSaoma_Init()
        {
            tcpSaoma_Enabled = true;
            // 从配置文件读取扫码枪IP和端口
            JsonConfig myconfig = new JsonConfig("config.json");
            string saomaIp1 = myconfig.GetValue<string>("Saoma_IP1", "127.0.0.1");  // CH1 扫码枪IP
            int saomaPort1 = myconfig.GetValue<int>("Saoma_Port1", 51111);          // CH1 扫码枪端口
            string saomaIp2 = myconfig.GetValue<string>("Saoma_IP2", "127.0.0.1");  // CH2 扫码枪IP
            int saomaPort2 = myconfig.GetValue<int>("Saoma_Port2", 52222);          // CH2 扫码枪端口

            // 初始化连接
            saomaClient1 = new SaomaClient(
            serverIp: saomaIp1,
            serverPort: saomaPort1,
            codeLength: Convert.ToInt32(tb_CH1codeLeng.Text),
            onCodeReceived: m_barcode1 => TCPCode_DataReceived(1, m_barcode1),
            onErrorOccurred: m_errorMsg => selnoviaLog.Instance.Error("CH1 " + m_errorMsg + " "),
            onConnectionStatusChanged: m_status => SetUITextBox(tb_CH1MainMessage,"CH1 " + m_status + " ")
            );
            saomaClient2 = new SaomaClient(
            serverIp: saomaIp2,
            serverPort: saomaPort2,
            codeLength: Convert.ToInt32(tb_CH2codeLeng.Text),
            onCodeReceived: m_barcode1 => TCPCode_DataReceived(2, m_barcode1),
            onErrorOccurred: m_errorMsg => selnoviaLog.Instance.Error("CH2 " + m_errorMsg + " "),
            onConnectionStatusChanged: m_status => SetUITextBox(tb_CH2MainMessage, "CH2 " + m_status + " ")
            );

            // Connecting runs on a pool thread so the caller is not held up, and CH2's Connect is
            // called only after CH1's returns.
            Task.Run(() =>
            {
                saomaClient1.Connect();
                saomaClient2.Connect();
            });

        }
        /// <summary>
        /// Paints the PLC status box green when mode is true and red otherwise.
        /// </summary>
        private void Slot_PLCStatus(int msg, bool mode)
        {
            if (mode)
                pb_PLC_CommunicationStatus.BackColor = System.Drawing.Color.Green;
            else
                pb_PLC_CommunicationStatus.BackColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// Writes one PLC coil when HCPLC_client reports connected, and does nothing otherwise.
        /// Being async void, callers cannot await it, so every failure is caught and logged here.
        /// The write runs on a pool thread inside plcLock, so it is serialized with other code
        /// holding that lock.
        /// </summary>
        private async void Slot_PLC_WriteCoil(int msg, bool mode)
        {
            try
            {
                if (HCPLC_client?.Connected == true)
                {
                    // Addresses 1012 to 1015 are mirrored into coilSaoma[0..3]; for example 1014
                    // goes to index 2. The mirror is updated before the write, so it changes even
                    // if the write later times out or throws.
                    if (msg >= 1012 && msg <= 1015) coilSaoma[msg - 1012] = mode;   // 测试参数界面打开时显示的扫码线圈
                    // 创建写入任务
                    var writeTask = Task.Run(() =>
                    {
                        lock (plcLock)  // 添加锁
                        {
                            HCPLC_client.WriteSingleCoil(msg, mode);
                        }
                    });

                    // 添加超时控制 (2秒)
                    if (await Task.WhenAny(writeTask, Task.Delay(2000)) == writeTask)
                    {
                        // Awaiting the finished task rethrows any exception from WriteSingleCoil
                        // into the catch below.
                        await writeTask;  // 等待实际完成
                    }
                    else
                    {
                        // On timeout only a warning is logged, and the write task is not
                        // cancelled. It can still finish later while holding plcLock.
                        selnoviaLog.Instance.Warning(
                            $"PLC写入超时，地址: {msg}, 模式: {mode}"
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error(
                    $"PLC写入槽函数异常, 地址: {msg}, 错误: {ex.Message}"
                );
            }
        }

        /// <summary>
        /// Sends a scan trigger to one channel's scanner. Channels 1 to 4 get the bytes b on their
        /// serial port when serial scanning is enabled and the port exists and is open. Channels 1
        /// and 2 additionally get a TCP start command when TCP scanning is enabled. Any other msg
        /// does nothing.
        /// </summary>
        private void Slot_SaomaStart(int msg, bool mode = false)
        {
            string m_data = "73 74 61 72 74"; //机台内扫码请求，触发指令
            // The same bytes are written to whichever serial port the switch selects.
            byte[] b = StrtoHexbyte(m_data);
            switch (msg)
            {
                case 1:
                    if (serialport_saoma_Enabled&&SerialPort_CH1Saoma != null && SerialPort_CH1Saoma.IsOpen)
                    {
                        SerialPort_CH1Saoma.Write(b, 0, b.Length);
                    }
                    // The null-conditional call means nothing is sent over TCP if TCPSaoma_Init
                    // has not created the client yet.
                    if (tcpSaoma_Enabled)saomaClient1?.SendStartCommand();
                    
                    break;
                case 2:
                    if (serialport_saoma_Enabled && SerialPort_CH2Saoma != null && SerialPort_CH2Saoma.IsOpen)
                    {
                        SerialPort_CH2Saoma.Write(b, 0, b.Length);
                    }
                       
                    if (tcpSaoma_Enabled)saomaClient2?.SendStartCommand();
                    break;
                case 3:
                    if (serialport_saoma_Enabled && SerialPort_CH3Saoma != null && SerialPort_CH3Saoma.IsOpen)
                    {
                        SerialPort_CH3Saoma.Write(b, 0, b.Length);
                    }
                    break;
                case 4:
                    if (serialport_saoma_Enabled && SerialPort_CH4Saoma != null && SerialPort_CH4Saoma.IsOpen)
                    {
                        SerialPort_CH4Saoma.Write(b, 0, b.Length);
                    }
                    break;
            }
        }
        /// <summary>
        /// Handles a barcode from TCP scanner CH. Every CRLF pair is removed, and the code is
        /// accepted only when its length, as text, equals the length box's text. For example,
        /// "ABC123\r\n" becomes "ABC123", whose length 6 matches "6" but not "06", because strings
        /// are compared. A code equal to the channel's last accepted one is ignored. An accepted
        /// code is shown and, with MES enabled, checked in through ruzhan.
        /// </summary>
        private void TCPCode_DataReceived(int CH,string code)
        {
            try
            {
                // Only channels 1 and 2 are handled; any other CH value passes through without
                // effect.
                if (CH == 1)
                {
                    // A null code throws here, and the outer catch logs it.
                    string scannedBarcode = code.Replace("\r\n", "");
                    if (!scannedBarcode.IsNullOrEmpty() && scannedBarcode.Length.ToString() == tb_CH1codeLeng.Text)
                    {
                        // Nothing in CH1machine resets ch1_oldcode, so rescanning the same part is
                        // dropped until a different code has been accepted here.
                        if (scannedBarcode == ch1_oldcode)
                        {
                            return;
                        }
                        ch1_oldcode = scannedBarcode;
                        tb_CH1Code.Text = scannedBarcode;
                        if (m_MESswitch)
                        {
                            // The previous part's check-out label is blanked before and after the
                            // check-in so it never sits beside the new check-in result.
                            SetLabelText(lb_CH1MES_OUTstatus, "");
                            var result = ruzhan(scannedBarcode, m_ActionName, m_Tools);
                            if (result.OK)
                            {
                                SetLabelText(lb_CH1MES_INstatus, "PASS", Color.Green);
                            }
                            else
                            {
                                SetLabelText(lb_CH1MES_INstatus, "NG", Color.Red);
                                SetUITextBox(tb_CH1MainMessage, "CH1 入站NG:" + result.ng);
                            }
                            SetLabelText(lb_CH1MES_OUTstatus, "");
                        }
                    }
                    else
                    {
                        // Reached for a wrong length and for an empty code (length 0). The message
                        // shows both the actual and the configured length.
                        SetUITextBox(tb_CH1MainMessage, "CH1 当前条形码长度为" + scannedBarcode.Length.ToString() + "所设置的条码长度为" + tb_CH1codeLeng.Text);
                    }
                }
                // Same path as CH1, using ch2_oldcode, tb_CH2Code and the CH2 labels.
                if (CH == 2)
                {
                    string strMsg = code.Replace("\r\n", "");
                    if (!strMsg.IsNullOrEmpty() && strMsg.Length.ToString() == tb_CH2codeLeng.Text)
                    {
                        if (strMsg == ch2_oldcode)
                        {
                            return;
                        }
                        ch2_oldcode = strMsg;

                        tb_CH2Code.Text = strMsg;
                        if (m_MESswitch)
                        {
                            SetLabelText(lb_CH2MES_OUTstatus, "");
                            var result = ruzhan(strMsg, m_ActionName, m_Tools);
                            if (result.OK)
                            {
                                SetLabelText(lb_CH2MES_INstatus, "PASS", Color.Green);
                            }
                            else
                            {
                                SetLabelText(lb_CH2MES_INstatus, "NG", Color.Red);
                                SetUITextBox(tb_CH2MainMessage, "CH2 入站NG:" + result.ng);
                            }
                            SetLabelText(lb_CH2MES_OUTstatus, "");
                        }

                    }
                    else
                    {
                        SetUITextBox(tb_CH2MainMessage, "CH2 当前条形码长度为" + strMsg.Length.ToString() + "所设置的条码长度为" + tb_CH2codeLeng.Text);
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from either channel are logged with the channel number and stack
                // trace and are not rethrown to the scanner client.
                selnoviaLog.Instance.Error($"TCP扫码枪{CH}条码处理异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        /// <summary>
        /// Drives channel 1. Each pass sleeps 500 ms, checks the token again and then runs one
        /// CH1machine step, so cancellation can take up to about 500 ms to take effect. Other
        /// exceptions are logged and the loop goes on with ch1workstation unchanged, so the failing
        /// step is retried on the next pass. Only OperationCanceledException or a cancelled token
        /// ends it.
        /// </summary>
        private void RunMachine(CancellationToken token)
        {

            // Every start of the loop forces standby, discarding whatever state the channel was
            // left in.
            ch1workstation = yiqi.standby;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    System.Threading.Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                        CH1machine();
                }
                catch (OperationCanceledException)
                {
                    // 线程被取消时安全退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH1状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    selnoviaLog.Instance.Error("CH1状态机更新错误 ,行号" + ex.StackTrace + " ", exception: ex);
                }
            }
        }

        #region 初始化

        /// <summary>
        /// Same loop as RunMachine for channel 2, using ch2workstation and CH2machine.
        /// </summary>
        private void RunMachine2(CancellationToken token)
        {
            ch2workstation = yiqi.standby;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    System.Threading.Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                        CH2machine();
                }
                catch (OperationCanceledException)
                {
                    // 线程被取消时安全退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH2状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    selnoviaLog.Instance.Error("CH2状态机更新错误 ,行号" + ex.StackTrace + " ", exception: ex);
                }
            }
        }
        /// <summary>
        /// Same loop for channel 3, using ch3workstation and CH3machine.
        /// </summary>
        private void RunMachine3(CancellationToken token)
        {
            ch3workstation = yiqi.standby;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    System.Threading.Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                        CH3machine();
                }
                catch (OperationCanceledException)
                {
                    // 线程被取消时安全退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH3状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    selnoviaLog.Instance.Error("CH3状态机更新错误 ,行号" + ex.StackTrace + " ", exception: ex);
                }
            }
        }
        /// <summary>
        /// Same loop for channel 4, using ch4workstation and CH4machine.
        /// </summary>
        private void RunMachine4(CancellationToken token)
        {
            ch4workstation = yiqi.standby;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    System.Threading.Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                        CH4machine();
                }
                catch (OperationCanceledException)
                {
                    // 线程被取消时安全退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH4状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    selnoviaLog.Instance.Error("CH4状态机更新错误 ,行号" + ex.StackTrace + " ", exception: ex);
                }
            }
        }

        #endregion 初始化

        /// <summary>
        /// yiqi参数初始化
        /// </summary>
        private void yiqiParamInit()
        {
            JsonConfig myconfig = new JsonConfig("config.json");
            // i is never changed, so every key ends in "1".
            int i = 1;
            for (int CH = 1; CH <= 4; CH++)
            {
                // 正压参数
                GetYiqiParam(CH, "P").fulltime = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pfulltime" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").balantime = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pbalantime" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").testtime1 = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Ptesttime1" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").exhausttime = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pexhausttime" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").delaytime1 = Convert.ToInt32(myconfig.GetValue<string>($"{CH}" + "Pdelaytime1" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").delaytime2 = Convert.ToInt32(myconfig.GetValue<string>($"{CH}" + "Pdelaytime2" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").relievedelay = Convert.ToInt32(myconfig.GetValue<string>($"{CH}" + "Prelievedelay" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").evolume = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pevolume" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").fptoplimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pfptoplimit" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").fplowlimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pfplowlimit" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").balanpremax = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pbalanpremax" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").balanpremin = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pbalanpremin" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").leaktoplimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pleaktoplimit" + (i).ToString(), "0"));
                GetYiqiParam(CH, "P").leaklowlimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Pleaklowlimit" + (i).ToString(), "0"));
                // The units and opmode are read directly as int and bool rather than as strings.
                GetYiqiParam(CH, "P").punit = myconfig.GetValue<int>($"{CH}" + "Ppunit" + (i).ToString(), 0);
                GetYiqiParam(CH, "P").lunit = myconfig.GetValue<int>($"{CH}" + "Plunit" + (i).ToString(), 0);
                GetYiqiParam(CH, "P").opmode = myconfig.GetValue<bool>($"{CH}" + "Popmode" + (i).ToString(), false);
                // 负压参数
                GetYiqiParam(CH, "N").fulltime = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nfulltime" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").balantime = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nbalantime" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").testtime1 = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Ntesttime1" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").exhausttime = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nexhausttime" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").delaytime1 = Convert.ToInt32(myconfig.GetValue<string>($"{CH}" + "Ndelaytime1" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").delaytime2 = Convert.ToInt32(myconfig.GetValue<string>($"{CH}" + "Ndelaytime2" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").relievedelay = Convert.ToInt32(myconfig.GetValue<string>($"{CH}" + "Nrelievedelay" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").evolume = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nevolume" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").fptoplimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nfptoplimit" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").fplowlimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nfplowlimit" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").balanpremax = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nbalanpremax" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").balanpremin = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nbalanpremin" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").leaktoplimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nleaktoplimit" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").leaklowlimit = Convert.ToDouble(myconfig.GetValue<string>($"{CH}" + "Nleaklowlimit" + (i).ToString(), "0"));
                GetYiqiParam(CH, "N").punit = myconfig.GetValue<int>($"{CH}" + "Npunit" + (i).ToString(), 0);
                GetYiqiParam(CH, "N").lunit = myconfig.GetValue<int>($"{CH}" + "Nlunit" + (i).ToString(), 0);
                GetYiqiParam(CH, "N").opmode = myconfig.GetValue<bool>($"{CH}" + "Nopmode" + (i).ToString(), false);

            }
            // All four channels' accumulated test records are cleared once the parameters are
            // reloaded.
            CH1TestRecord.Reset();
            CH2TestRecord.Reset();
            CH3TestRecord.Reset();
            CH4TestRecord.Reset();
        }
       
        /// <summary>
        /// Returns the stored parameter object for a channel. Any PorN other than exactly "P", such
        /// as "p", selects the N set. A channel outside 1 to 4 falls back to CH1's P set.
        /// yiqiParamInit assigns fields on the returned value, so yiqiParam must be a reference
        /// type, and those writes reach the stored CHn objects.
        /// </summary>
        public yiqiParam GetYiqiParam(int ch, string PorN = "P")
        {
            switch (ch)
            {
                case 1:
                    return PorN == "P" ? CH1yiqiParam_P : CH1yiqiParam_N;
                case 2:
                    return PorN == "P" ? CH2yiqiParam_P : CH2yiqiParam_N;
                case 3:
                    return PorN == "P" ? CH3yiqiParam_P : CH3yiqiParam_N;
                case 4:
                    return PorN == "P" ? CH4yiqiParam_P : CH4yiqiParam_N;
                default:
                    return CH1yiqiParam_P;
            }
        }
        /// <summary>
        /// 设备状态检测
        /// </summary>
        public void CH1machine()
        {
            // Runs one step of channel 1's state machine per call; a full cycle goes standby,
            // prepare, test, finish and back to standby. Tester data comes from LL28CH1client:
            // ArrCoil[2] marks a running test and ArrRegister[41] holds the result (1 OK, 2 NG).
            // The finish step decides between ending the part and restarting through start for
            // continuous testing.
            switch (ch1workstation)
            {
                #region 启动
                // Writes tester coil "0" and goes to prepare. Continuous testing and the prepare
                // timeout both come back through here.
                case yiqi.start:
                    SetLabelText(lb_CH1_Status, "启动");
                    LL28CH1client.writeCoil("0", true);
                    ch1workstation = yiqi.prepare;
                    break;
                #endregion
                #region 复位
                // Writes tester coil "1" and clears the progress bar, pass counter and records. It
                // then waits 200 ms before returning to standby.
                case yiqi.rst:
                    LL28CH1client.writeCoil("1", true);
                    SetProgressBar(pb_CH1progressBar, 0);
                    SetLabelText(lb_CH1_Status, "复位");
                    CH1testCount = 0;
                    CH1TestRecord.Reset();
                    Thread.Sleep(200);
                    ch1workstation = yiqi.standby;
                    break;
                #endregion
                #region 准备
                case yiqi.prepare:
                    #region 5秒无条码内完成回待机
                    // Key 1 in prepareOutTime_Dictionary holds channel 1's prepare deadline. The
                    // first prepare tick stores now + 5 s. The first tick past that deadline
                    // removes it and goes to start, which writes coil "0" again and opens a new 5
                    // s window. Until ArrCoil[2] rises, this repeats about every 5 s.
                    if (!prepareOutTime_Dictionary.ContainsKey(1))
                    {
                        prepareOutTime_Dictionary[1] = DateTime.Now.AddSeconds(5);
                    }
                    else if (DateTime.Now > prepareOutTime_Dictionary[1])
                    {
                        prepareOutTime_Dictionary.Remove(1);
                        ch1workstation = yiqi.start;
                        break;
                    }
                    #endregion
                    // startTime is rewritten on every prepare tick, so it keeps the time of the
                    // last tick before the test begins.
                    CH1TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    SetLabelText(lb_CH1_Result, "");
                    SetLabelText(lb_CH1_Status, "准备");
                    // Registers 6 to 9 are each divided by 10 and rounded by Convert.ToInt32,
                    // which rounds halves to even, then summed. For example, 20, 30, 100 and 15
                    // give 2 + 3 + 10 + 2 = 17, so the maximum is (17 + 1) * 10 = 180. The test
                    // step adds 5 per 500 ms tick, so the bar fills in about sum + 1 seconds, 18
                    // here, not counting the step's own run time.
                    int m_progressBarMax = Convert.ToInt32(LL28CH1client.ArrRegister[6] / 10.0) + Convert.ToInt32(LL28CH1client.ArrRegister[7] / 10.0) + Convert.ToInt32(LL28CH1client.ArrRegister[8] / 10.0) + Convert.ToInt32(LL28CH1client.ArrRegister[9] / 10.0);//进度条长度
                    
                    SetProgressBar(pb_CH1progressBar, 0);
                    SetProgressBarMax(pb_CH1progressBar, (m_progressBarMax + 1) * 10);
                    // The deadline is removed when the test starts, so the next prepare gets a
                    // fresh 5 s window.
                    if (LL28CH1client.ArrCoil[2])
                    {
                        prepareOutTime_Dictionary.Remove(1);
                        ch1workstation = yiqi.test;
                    }
                    break;
                #endregion
                #region 空闲
                // Waits only for ArrCoil[2]. If the coil is already set, prepare runs a single
                // tick and then moves to test.
                case yiqi.standby:
                    SetLabelText(lb_CH1_Status, "待机");
                    if (LL28CH1client.ArrCoil[2])
                    {

                        ch1workstation = yiqi.prepare;
                    }
                    break;
                #endregion
                #region 检测中
                case yiqi.test:
                    // Register 34 values 1 to 5 map to stage text; any other value leaves the
                    // status label as it is.
                    int m_work = Convert.ToInt32(LL28CH1client.ArrRegister[34]);
                    switch (m_work)
                    {
                        case 1:
                            SetLabelText(lb_CH1_Status, "准备");
                            break;
                        case 2:
                            SetLabelText(lb_CH1_Status, "充气");
                            break;
                        case 3:
                            SetLabelText(lb_CH1_Status, "平衡");
                            break;
                        case 4:
                            SetLabelText(lb_CH1_Status, "检测");
                            break;
                        case 5:
                            SetLabelText(lb_CH1_Status, "排气");
                            break;
                    }
                    //读取g设置单位
                    int punit = Convert.ToInt32(LL28CH1client.ArrRegister[27]);
                    // The pressure and leak units are read from registers 27 and 28 on every tick
                    // while testing.
                    SetPUnit(1, punit);
                    int lunit = Convert.ToInt32(LL28CH1client.ArrRegister[28]);
                    SetLUnit(1, lunit);
                    //读取实时压力值
                    string nowpressure = LL28CH1client.readFloatF2(48);
                    SetLabelText(lb_CH1nowPressure, nowpressure);
                    //读取检测压力值
                    string t_pressure = LL28CH1client.readFloatF2(57);
                    SetLabelText(lb_CH1_TestPressure, t_pressure);
                    //读取大漏值
                    string BigLeak = LL28CH1client.readFloatF2(35);
                    SetLabelText(lb_CH1BigLeak, BigLeak);
                    //读取小漏值
                    string SmallLeak = LL28CH1client.readFloatF2(38);
                    // Only the displayed small-leak value is capped; for example, 2350.5 is shown
                    // as "2000".
                    if (SmallLeak.ToDouble(0) > 2000)
                    {
                        SmallLeak = "2000";
                    }
                    SetLabelText(lb_CH1_SmallLeak, SmallLeak);
                    //更新进度条
                    int m_ch1pb_value = pb_CH1progressBar.Value + 5;
                    SetProgressBar(pb_CH1progressBar, m_ch1pb_value);
                    if (m_ch1pb_value >= pb_CH1progressBar.Maximum)
                    {
                        m_ch1pb_value = pb_CH1progressBar.Maximum;
                        SetProgressBar(pb_CH1progressBar, m_ch1pb_value);
                    }
                    // When ArrCoil[2] falls, register 41 decides the next state. 1 or 2 leads to
                    // finish; any other value counts as an aborted cycle, which clears the bar and
                    // returns to standby without a record.
                    if (!LL28CH1client.ArrCoil[2])
                    {

                        int m_test = Convert.ToInt32(LL28CH1client.ArrRegister[41]);
                        string str = "";
                        if (m_test == 1)
                        {
                            str = "OK";
                            SetLabelText(lb_CH1_Result, "OK", System.Drawing.Color.Green);
                        }
                        else if (m_test == 2)
                        {
                            str = "NG";
                            SetLabelText(lb_CH1_Result, "NG", System.Drawing.Color.Red);
                        }
                        else
                        {
                            str = "";
                            SetLabelText(lb_CH1_Result, "");
                        }
                        if (str != "")
                            ch1workstation = yiqi.finish;
                        else
                        {
                            SetProgressBar(pb_CH1progressBar, 0);
                            ch1workstation = yiqi.standby;
                        }

                    }
                    break;
                #endregion
                #region 检测完毕
                // Re-reads the final values and result. Recording happens only while ArrCoil[2] is
                // false; if the coil is set again, the state stays in finish and just refreshes
                // the display each tick.
                case yiqi.finish:
                    SetLabelText(lb_CH1_Status, "完成");
                    CH1TestTime.stopTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    //读取实时压力值
                    string nowpressure2 = LL28CH1client.readFloatF2(48);
                    SetLabelText(lb_CH1nowPressure, nowpressure2);
                    //读取检测压力值
                    string t_pressure2 = LL28CH1client.readFloatF2(57);
                    SetLabelText(lb_CH1_TestPressure, t_pressure2);
                    //读取大漏值
                    string BigLeak2 = LL28CH1client.readFloatF2(35);
                    SetLabelText(lb_CH1BigLeak, BigLeak2);
                    //读取小漏值
                    string SmallLeak2 = LL28CH1client.readFloatF2(38);
                    if (SmallLeak2.ToDouble(0) > 2000)
                    {
                        SmallLeak2 = "2000";
                    }
                    SetLabelText(lb_CH1_SmallLeak, SmallLeak2);
                    // A register value other than 1 or 2 leaves m_result false, so the part is
                    // handled like an NG in the outflow decision.
                    int m_test2 = Convert.ToInt32(LL28CH1client.ArrRegister[41]);
                    bool m_result = false;
                    if (m_test2 == 1)
                    {
                        SetLabelText(lb_CH1_Result, "OK", System.Drawing.Color.Green);
                        m_result = true;
                    }
                    else if (m_test2 == 2)
                    {
                        SetLabelText(lb_CH1_Result, "NG", System.Drawing.Color.Red);
                        m_result = false;
                    }
                    else
                        SetLabelText(lb_CH1_Result, "");
                    #region 检测完成
                    if (!LL28CH1client.ArrCoil[2])
                    {
                        SetProgressBar(pb_CH1progressBar, pb_CH1progressBar.Maximum);
                        CH1TestRecord.Code = tb_CH1Code.Text;
                        bool ActionResult = true;
                        bool r_outflow = false;
                        // One record is added and one grid row is shown for every pass, so a
                        // continuous run keeps adding entries until the reset at outflow.
                        CH1TestRecord.AddRecord();
                        //分析继续检测：打开并且OK并且次数小于设定次数
                        if (false == m_result)
                        {
                            // An NG result ends the run at once, whatever the pass count.
                            r_outflow = true;
                        }
                        else if ((m_ContinueTest)&& ActionResult)
                        {
                            // With continuous testing on, each OK pass increments the counter. For
                            // example, with m_ContinueTestCount 3, passes 1 and 2 wait and restart
                            // through start, and the third OK pass ends the run. Restarted passes
                            // keep the counter, records and code box.
                            CH1testCount++;
                            if (CH1testCount >= m_ContinueTestCount)
                            {
                                r_outflow = true;
                            }
                            else
                            {
                                SetLabelText(lb_CH1_Status, "加气");
                                // The 5 s wait blocks this channel's loop before the restart.
                                Thread.Sleep(5000);
                                ch1workstation = yiqi.start;
                            }
                        }
                        else if(false == m_ContinueTest)
                        {
                            // With continuous testing off, a single OK pass ends the run.
                            r_outflow = true;
                        }
                        //记录添加显示
                        DataGridView1.Invoke(new Action<int, bool, string, string>(Display),1,m_result,tb_CH1Code.Text,"");
                        // 检测并出站
                        if (r_outflow& ActionResult)
                        {
                            //生产统计
                            if (m_result) m_production.AddOK(); else m_production.AddNG();
                            // The counters are updated before the upload so the totals include
                            // this part. CreateFile then builds the report from every record of
                            // the run.
                            UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());
                            //生成报表
                            CreateFile(1,m_result, tb_CH1Code.Text, CH1TestRecord.GetRecordList());
                            //MES过站
                            if (m_MESswitch)
                            {
                                // The MES check-out gets the channel, the code still in the box,
                                // the action, tools, flow id and the final result; its flag and
                                // errorMessage drive the labels.
                                var result = chuzhan(1,tb_CH1Code.Text,m_ActionName,m_Tools, G_CHECKFLOWID, m_result);
                                if (result.flag)
                                {
                                    SetLabelText(lb_CH1MES_OUTstatus, "PASS", Color.Green);
                                }
                                else
                                {
                                    SetLabelText(lb_CH1MES_OUTstatus, "NG", Color.Red);
                                    SetUITextBox(tb_CH1MainMessage, "CH1 出站NG:" + result.errorMessage);
                                }
                            }
                            //出站PLC后加信号
                            if (HCPLC_client.Connected)
                            {
                                // Slot_PLC_WriteCoil is not awaited, so the log line and the reset
                                // below run without waiting for the write or its 2 s timeout.
                                Slot_PLC_WriteCoil(1004, true);
                                selnoviaLog.Instance.Info("CH1 1004信号");
                            }
                            // Clearing the counter, the records and the code box leaves the
                            // channel in standby, waiting for a new part.
                            CH1testCount = 0;
                            CH1TestRecord.Reset();
                            SetUITextBox(tb_CH1Code, "");
                            ch1workstation = yiqi.standby;
                        }
                        //如果不是继续检测状态，则重置状态
                        if (!ActionResult)
                        {
                            ch1workstation = yiqi.start;
                        }
                    }
                    #endregion
                    break;
                    #endregion
            }
        }
    }
}
