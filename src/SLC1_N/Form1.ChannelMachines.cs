/*
 * Runs the state machines for channels 2, 3 and 4; each call moves a channel by at most one state,
 * from start through prepare, test and finish to standby, while rst leads straight to standby.
 * Every decision reads the snapshot that the channel's LL28Client keeps polling, with instrument
 * coil 2 gating the moves into and out of testing. Register indices are offsets from address 1000:
 * index 34 drives the phase text, 27 and 28 the units, 41 the result, and the floats at 35, 38, 48
 * and 57 the readings. A finished part updates the shared production counters and writes result
 * files. It can also check out to MES with the shared G_CHECKFLOWID and sets a PLC coil.
 */
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.Logging;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 二通道调用函数
        /// </summary>
        public void CH2machine()
        {
            // ch2workstation persists between calls, so each call runs one case and the next call
            // resumes from the state set here.
            switch (ch2workstation)
            {
                case yiqi.start://开机变量
                    {
                        SetLabelText(lb_CH2_Status, "启动");
                        // Coil 0 is written once, and prepare then waits for coil 2 to report the
                        // instrument running; a failed write is only logged, and the state still
                        // advances.
                        LL28CH2client.writeCoil("0", true);
                        ch2workstation = yiqi.prepare;

                    }
                    break;

                case yiqi.rst://复位代码
                    {
                        // Writes coil 1, clears the cycle count and record, and blocks the caller
                        // for 200 ms before settling in standby.
                        LL28CH2client.writeCoil("1", true);
                        SetProgressBar(pb_CH2progressBar, 0);

                        SetLabelText(lb_CH2_Status, "复位");
                        CH2testCount = 0;
                        CH2TestRecord.Reset();

                        Thread.Sleep(200);
                        ch2workstation = yiqi.standby;
                    }
                    break;
                case yiqi.prepare: //准备测试代码 
                    {
                        // The 5 s deadline is created on the first prepare call and kept across
                        // calls; when it passes without coil 2, the entry is dropped and the
                        // channel returns to start, which writes coil 0 again, giving a retry
                        // every 5 s.
                        if (!prepareOutTime_Dictionary.ContainsKey(2))
                        {
                            prepareOutTime_Dictionary[2] = DateTime.Now.AddSeconds(5);
                        }
                        else
                        {
                            if (DateTime.Now > prepareOutTime_Dictionary[2])
                            {
                                prepareOutTime_Dictionary.Remove(2);
                                ch2workstation = yiqi.start; //返回启动状态
                                break;
                            }
                        }


                        // This runs on every prepare call, so startTime ends up as the time of the
                        // last call before coil 2 rose.
                        CH2TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        SetLabelText(lb_CH2_Result, "");
                        SetLabelText(lb_CH2_Status, "准备");
                        // Each of registers 6 to 9 is divided by 10 and rounded half to even; with
                        // 20, 25, 100 and 30 this gives 2 + 2 + 10 + 3 = 17, so the bar maximum
                        // becomes (17 + 1) × 10 = 180.
                        int xiaojian = (Convert.ToInt32(LL28CH2client.ArrRegister[6] / 10d) + Convert.ToInt32(LL28CH2client.ArrRegister[7] / 10d) + Convert.ToInt32(LL28CH2client.ArrRegister[8] / 10d) + Convert.ToInt32(LL28CH2client.ArrRegister[9] / 10d));
                        SetProgressBar(pb_CH2progressBar, 0);
                        SetProgressBarMax(pb_CH2progressBar, (xiaojian + 1) * 10);
                        if (LL28CH2client.ArrCoil[2])
                        {

                            // Removing the deadline lets the next prepare open a fresh 5 s window.
                            prepareOutTime_Dictionary.Remove(2);
                            ch2workstation = yiqi.test; //开始检漏

                        }
                    }
                    break;

                case yiqi.standby://复位代码
                    {
                        SetLabelText(lb_CH2_Status, "待机");
                        // From standby, the first prepare call sets a deadline and, with coil 2
                        // still on, removes it again and moves to test in the same call.
                        if (LL28CH2client.ArrCoil[2])
                        {
                            ch2workstation = yiqi.prepare; //开始检漏
                        }
                    }
                    break;
                case yiqi.test: //检漏中
                    {
                        // Phase values outside 1 to 5 leave the previous phase text on screen.
                        int DeviceStatus = Convert.ToInt32(LL28CH2client.ArrRegister[34]);
                        switch (DeviceStatus) //测试流程状态
                        {
                            case 1:
                                SetLabelText(lb_CH2_Status, "准备");
                                break;
                            case 2:
                                SetLabelText(lb_CH2_Status, "充气");
                                break;
                            case 3:
                                SetLabelText(lb_CH2_Status, "平衡");
                                break;
                            case 4:
                                SetLabelText(lb_CH2_Status, "检测");
                                break;
                            case 5:
                                SetLabelText(lb_CH2_Status, "排气");
                                break;
                        }


                        // Register 27 selects the pressure unit text for three labels, and
                        // register 28 selects the leak unit.
                        int UnitType = Convert.ToInt32(LL28CH2client.ArrRegister[27]);
                        SetPUnit(2, UnitType);
                        int LeakUnit = Convert.ToInt32(LL28CH2client.ArrRegister[28]);
                        SetLUnit(2, LeakUnit);


                        // Each float spans two registers, so the reading at 48 combines indices 48
                        // and 49, and the one at 57 combines 57 and 58.
                        string nowPressureValue = LL28CH2client.readFloatF2(48);
                        SetLabelText(lb_CH2nowPressure, nowPressureValue);
                        string TestPressureValue = LL28CH2client.readFloatF2(57);
                        SetLabelText(lb_CH2_TestPressure, TestPressureValue);
                        string BigLeakValue = LL28CH2client.readFloatF2(35);
                        SetLabelText(lb_CH2BigLeak, BigLeakValue);
                        string ActualLeakValue = LL28CH2client.readFloatF2(38);
                        // A reading above 2000 only shows as "2000"; chuzhan reads index 38 again
                        // and sends MES the unclamped value.
                        if (ActualLeakValue.ToDouble() > 2000)
                        {
                            ActualLeakValue = "2000";
                        }

                        SetLabelText(lb_CH2_SmallLeak, ActualLeakValue);

                        // Adds 5 per call whatever the real phase and stops at the maximum; with a
                        // maximum of 180 the bar is full after 36 calls.
                        int nowValue = pb_CH2progressBar.Value + 5;
                        SetProgressBar(pb_CH2progressBar, nowValue); ;
                        if (nowValue >= pb_CH2progressBar.Maximum)
                        {
                            nowValue = pb_CH2progressBar.Maximum;
                            SetProgressBar(pb_CH2progressBar, nowValue);
                        }
                        // Coil 2 falling ends the test, and register 41 then picks the branch: 1
                        // is OK, 2 is NG, and any other value drops the run, zeroing the bar and
                        // returning to standby with no record.
                        if (!LL28CH2client.ArrCoil[2])
                        {
                            int Status = Convert.ToInt32(LL28CH2client.ArrRegister[41]);
                            string resultString = "";
                            if (Status == 1)
                            {
                                resultString = "OK";
                                SetLabelText(lb_CH2_Result, "OK", Color.Green);
                            }
                            else if (Status == 2)
                            {
                                resultString = "NG";
                                SetLabelText(lb_CH2_Result, "NG", Color.Red);
                            }
                            else
                            {
                                resultString = "";
                                SetLabelText(lb_CH2_Result, "");
                            }
                            // The result text only chooses the next state; finish reads register
                            // 41 again for itself.
                            if (resultString != "")
                            {
                                ch2workstation = yiqi.finish; //测试结果返回
                            }
                            else
                            {
                                SetProgressBar(pb_CH2progressBar, 0);
                                ch2workstation = yiqi.standby;
                            }
                        }

                    }
                    break;
                case yiqi.finish: //测试结果返回
                    {
                        SetLabelText(lb_CH2_Status, "完成");
                        // finish re-reads every value on each call and stays here until coil 2 is
                        // off, so the shown values are the last polled before completion.
                        CH2TestTime.stopTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        string nowPressureValue = LL28CH2client.readFloatF2(48);
                        SetLabelText(lb_CH2nowPressure, nowPressureValue);
                        string TestPressureValue = LL28CH2client.readFloatF2(57);
                        SetLabelText(lb_CH2_TestPressure, TestPressureValue);
                        string BigLeakValue = LL28CH2client.readFloatF2(35);
                        SetLabelText(lb_CH2BigLeak, BigLeakValue);
                        string ActualLeakValue = LL28CH2client.readFloatF2(38);
                        if (ActualLeakValue.ToDouble() > 2000)
                        {
                            ActualLeakValue = "2000";
                        }
                        SetLabelText(lb_CH2_SmallLeak, ActualLeakValue);
                        // A status other than 1 or 2 here leaves result_bool false, so records,
                        // counters and MES treat it as NG.
                        int Status = Convert.ToInt32(LL28CH2client.ArrRegister[41]);
                        bool result_bool = false;
                        if (Status == 1)
                        {
                            SetLabelText(lb_CH2_Result, "OK", Color.Green);
                            result_bool = true;
                        }
                        else if (Status == 2)
                        {
                            SetLabelText(lb_CH2_Result, "NG", Color.Red);
                            result_bool = false;
                        }
                        else
                            SetLabelText(lb_CH2_Result, "");
                        if (!LL28CH2client.ArrCoil[2])
                        {
                            SetProgressBar(pb_CH2progressBar, pb_CH2progressBar.Maximum);
                            CH2TestRecord.Code = tb_CH2Code.Text;
                            bool ActionResult = true;
                            //连续测试
                            bool LastTestResult = false;
                            // AddRecord runs once per finished cycle, before the continuous-test
                            // decision, and the record is reset only when the part ends.
                            CH2TestRecord.AddRecord();


                            // An NG ends the part at once; with m_ContinueTest on and
                            // m_ContinueTestCount at 3, passes 1 and 2 loop back through start and
                            // pass 3 ends it.
                            if (result_bool == false)
                            {
                                LastTestResult = true;
                            }
                            else
                            {
                                if (m_ContinueTest && ActionResult)
                                {
                                    CH2testCount = CH2testCount + 1;

                                    if (CH2testCount >= m_ContinueTestCount)
                                    {
                                        LastTestResult = true;
                                    }
                                    else
                                    {
                                        SetLabelText(lb_CH2_Status, "加气");
                                        // Blocks the calling thread for 5 s before the next cycle
                                        // starts.
                                        Thread.Sleep(5000);
                                        ch2workstation = yiqi.start; //开始检漏

                                    }
                                }

                                if (!m_ContinueTest)
                                {
                                    LastTestResult = true;
                                }

                            }


                            // Every cycle, looped ones included, goes to the grid; Invoke runs
                            // Display on the grid's UI thread and waits for it.
                            DataGridView2.Invoke(new Action<int, bool, string, string>(Display), new object[] { 2, result_bool, tb_CH2Code.Text, "" });
                            if (LastTestResult && ActionResult)
                            {

                                if (result_bool)
                                {
                                    // The counters change once per part, not once per cycle.
                                    m_production.AddOK();

                                }
                                else
                                {
                                    m_production.AddNG();
                                }
                                UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());
                                CreateFile(2, result_bool, tb_CH2Code.Text, CH2TestRecord.GetRecordList());

                                if (m_MESswitch)
                                {
                                    // G_CHECKFLOWID is the single field last set by a successful
                                    // check-in on any channel.
                                    var RES = chuzhan(2, tb_CH2Code.Text, m_ActionName, m_Tools, G_CHECKFLOWID, result_bool);
                                    if (RES.flag)
                                    {
                                        SetLabelText(lb_CH2MES_OUTstatus, "PASS", Color.Green);

                                    }
                                    else
                                    {
                                        SetLabelText(lb_CH2MES_OUTstatus, "NG", Color.Red);
                                        SetUITextBox(tb_CH2MainMessage, "CH2 出站NG:" + RES.errorMessage, null);
                                    }
                                }

                                // Coil 1005 is set only while the PLC reports connected; nothing
                                // here retries or clears it.
                                if (HCPLC_client.Connected)
                                {
                                    Slot_PLC_WriteCoil(1005, true);
                                    selnoviaLog.Instance.Info("CH2 1005信号");
                                }

                                // The count, record and code box are cleared before standby, so
                                // the next part starts from zero.
                                CH2testCount = 0;
                                CH2TestRecord.Reset();
                                SetUITextBox(tb_CH2Code, "");
                                ch2workstation = yiqi.standby; //检测结果返回
                            }

                            if (!ActionResult)
                            {
                                ch2workstation = yiqi.start; //状态机回到启动前状态
                            }
                        }


                    }
                    break;

            }
        }

        /// <summary>
        /// Channel 3 copy of the same machine, using its own instrument, controls and deadline key,
        /// the channel 1 message box, DataGridView1 and PLC coil 1006.
        /// </summary>
        public void CH3machine()
        {
            switch (ch3workstation)
            {
                case yiqi.start://开机变量
                    {
                        SetLabelText(lb_CH3_Status, "启动");
                        // The coil address is passed as text and converted inside writeCoil.
                        LL28CH3client.writeCoil("0", true);
                        ch3workstation = yiqi.prepare;

                    }
                    break;

                case yiqi.rst://复位代码
                    {
                        LL28CH3client.writeCoil("1", true);
                        SetProgressBar(pb_CH3progressBar, 0);

                        SetLabelText(lb_CH3_Status, "复位");
                        CH3testCount = 0;
                        CH3TestRecord.Reset();

                        Thread.Sleep(200);
                        ch3workstation = yiqi.standby;
                    }
                    break;
                case yiqi.prepare: //准备测试代码 
                    {
                        if (!prepareOutTime_Dictionary.ContainsKey(3))
                        {
                            // Key 3 keeps this channel's deadline apart from those of channels 2
                            // and 4 in the shared dictionary.
                            prepareOutTime_Dictionary[3] = DateTime.Now.AddSeconds(5);
                        }
                        else
                        {
                            if (DateTime.Now > prepareOutTime_Dictionary[3])
                            {
                                prepareOutTime_Dictionary.Remove(3);
                                ch3workstation = yiqi.start; //返回启动状态
                                break;
                            }
                        }


                        CH3TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        SetLabelText(lb_CH3_Result, "");
                        SetLabelText(lb_CH3_Status, "准备");
                        // With registers 6 to 9 all at 0 the sum is 0 and the maximum is 10, so
                        // the bar fills after two test calls.
                        int xiaojian = (Convert.ToInt32(LL28CH3client.ArrRegister[6] / 10d) + Convert.ToInt32(LL28CH3client.ArrRegister[7] / 10d) + Convert.ToInt32(LL28CH3client.ArrRegister[8] / 10d) + Convert.ToInt32(LL28CH3client.ArrRegister[9] / 10d));
                        SetProgressBar(pb_CH3progressBar, 0);
                        SetProgressBarMax(pb_CH3progressBar, (xiaojian + 1) * 10);
                        if (LL28CH3client.ArrCoil[2])
                        {

                            prepareOutTime_Dictionary.Remove(3);
                            ch3workstation = yiqi.test; //开始检漏

                        }
                    }
                    break;

                case yiqi.standby://复位代码
                    {
                        SetLabelText(lb_CH3_Status, "待机");
                        if (LL28CH3client.ArrCoil[2])
                        {
                            ch3workstation = yiqi.prepare; //开始检漏
                        }
                    }
                    break;
                case yiqi.test: //检漏中
                    {
                        int DeviceStatus = Convert.ToInt32(LL28CH3client.ArrRegister[34]);
                        switch (DeviceStatus) //测试流程状态
                        {
                            case 1:
                                SetLabelText(lb_CH3_Status, "准备");
                                break;
                            case 2:
                                SetLabelText(lb_CH3_Status, "充气");
                                break;
                            case 3:
                                SetLabelText(lb_CH3_Status, "平衡");
                                break;
                            case 4:
                                SetLabelText(lb_CH3_Status, "检测");
                                break;
                            case 5:
                                SetLabelText(lb_CH3_Status, "排气");
                                break;
                        }

                        int UnitType = Convert.ToInt32(LL28CH3client.ArrRegister[27]);
                        SetPUnit(3, UnitType);
                        int LeakUnit = Convert.ToInt32(LL28CH3client.ArrRegister[28]);
                        SetLUnit(3, LeakUnit);

                        string nowPressureValue = LL28CH3client.readFloatF2(48);
                        SetLabelText(lb_CH3nowPressure, nowPressureValue);
                        string TestPressureValue = LL28CH3client.readFloatF2(57);
                        SetLabelText(lb_CH3_TestPressure, TestPressureValue);
                        string BigLeakValue = LL28CH3client.readFloatF2(35);
                        SetLabelText(lb_CH3BigLeak, BigLeakValue);
                        string ActualLeakValue = LL28CH3client.readFloatF2(38);
                        // The check runs on the two-decimal text, so 2000.004 formats as "2000.00"
                        // and is not clamped, while 2000.01 shows as "2000".
                        if (ActualLeakValue.ToDouble() > 2000)
                        {
                            ActualLeakValue = "2000";
                        }
                        SetLabelText(lb_CH3_SmallLeak, ActualLeakValue);

                        // The bar's current Value is the running count, so setting the bar to 0
                        // elsewhere also restarts this progress.
                        int nowValue = pb_CH3progressBar.Value + 5;
                        SetProgressBar(pb_CH3progressBar, nowValue); ;
                        if (nowValue >= pb_CH3progressBar.Maximum)
                        {
                            nowValue = pb_CH3progressBar.Maximum;
                            SetProgressBar(pb_CH3progressBar, nowValue);
                        }
                        if (!LL28CH3client.ArrCoil[2])
                        {
                            int Status = Convert.ToInt32(LL28CH3client.ArrRegister[41]);
                            string resultString = "";
                            if (Status == 1)
                            {
                                resultString = "OK";
                                SetLabelText(lb_CH3_Result, "OK", Color.Green);
                            }
                            else if (Status == 2)
                            {
                                resultString = "NG";
                                SetLabelText(lb_CH3_Result, "NG", Color.Red);
                            }
                            else
                            {
                                resultString = "";
                                SetLabelText(lb_CH3_Result, "");
                            }
                            if (resultString != "")
                            {
                                ch3workstation = yiqi.finish; //测试结果返回
                            }
                            else
                            {
                                SetProgressBar(pb_CH3progressBar, 0);
                                ch3workstation = yiqi.standby;
                            }
                        }

                    }
                    break;
                case yiqi.finish: //测试结果返回
                    {
                        SetLabelText(lb_CH3_Status, "完成");
                        CH3TestTime.stopTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        string nowPressureValue = LL28CH3client.readFloatF2(48);
                        SetLabelText(lb_CH3nowPressure, nowPressureValue);
                        string TestPressureValue = LL28CH3client.readFloatF2(57);
                        SetLabelText(lb_CH3_TestPressure, TestPressureValue);
                        string BigLeakValue = LL28CH3client.readFloatF2(35);
                        SetLabelText(lb_CH3BigLeak, BigLeakValue);
                        string ActualLeakValue = LL28CH3client.readFloatF2(38);
                        if (ActualLeakValue.ToDouble() > 2000)
                        {
                            ActualLeakValue = "2000";
                        }
                        SetLabelText(lb_CH3_SmallLeak, ActualLeakValue);
                        int Status = Convert.ToInt32(LL28CH3client.ArrRegister[41]);
                        bool result_bool = false;
                        if (Status == 1)
                        {
                            SetLabelText(lb_CH3_Result, "OK", Color.Green);
                            result_bool = true;
                        }
                        else if (Status == 2)
                        {
                            SetLabelText(lb_CH3_Result, "NG", Color.Red);
                            result_bool = false;
                        }
                        else
                            SetLabelText(lb_CH3_Result, "");

                        // While coil 2 stays on, finish repeats on each call, refreshing the
                        // labels and moving stopTime forward.
                        if (!LL28CH3client.ArrCoil[2])
                        {
                            SetProgressBar(pb_CH3progressBar, pb_CH3progressBar.Maximum);
                            CH3TestRecord.Code = tb_CH3Code.Text;
                            bool ActionResult = true;
                            //连续测试
                            bool LastTestResult = false;
                            CH3TestRecord.AddRecord();


                            if (result_bool == false)
                            {
                                LastTestResult = true;
                            }
                            else
                            {
                                if (m_ContinueTest && ActionResult)
                                {
                                    CH3testCount = CH3testCount + 1;

                                    // A m_ContinueTestCount of 0 or 1 ends the part on the first
                                    // pass, since the count is already 1 here.
                                    if (CH3testCount >= m_ContinueTestCount)
                                    {
                                        LastTestResult = true;
                                    }
                                    else
                                    {
                                        SetLabelText(lb_CH3_Status, "加气");
                                        Thread.Sleep(5000);
                                        ch3workstation = yiqi.start; //开始检漏

                                    }
                                }

                                if (!m_ContinueTest)
                                {
                                    LastTestResult = true;
                                }

                            }


                            // Channel 3 rows go to DataGridView1.
                            DataGridView1.Invoke(new Action<int, bool, string, string>(Display), new object[] { 3, result_bool, tb_CH3Code.Text, "" });
                            if (LastTestResult && ActionResult)
                            {

                                if (result_bool)
                                {
                                    m_production.AddOK();

                                }
                                else
                                {
                                    m_production.AddNG();
                                }
                                UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());
                                // CreateFile receives the record list built over every cycle of
                                // this part.
                                CreateFile(3, result_bool, tb_CH3Code.Text, CH3TestRecord.GetRecordList());

                                if (m_MESswitch)
                                {
                                    var RES = chuzhan(3, tb_CH3Code.Text, m_ActionName, m_Tools, G_CHECKFLOWID, result_bool);
                                    if (RES.flag)
                                    {
                                        SetLabelText(lb_CH3MES_OUTstatus, "PASS", Color.Green);
                                    }
                                    else
                                    {
                                        SetLabelText(lb_CH3MES_OUTstatus, "NG", Color.Red);
                                        // Channel 3 check-out errors share the channel 1 message
                                        // box with its check-in errors.
                                        SetUITextBox(tb_CH1MainMessage, "CH3 出站NG:" + RES.errorMessage);

                                    }
                                }

                                if (HCPLC_client.Connected)
                                {
                                    // The coil is only set true here; nothing in this method sets
                                    // it back.
                                    Slot_PLC_WriteCoil(1006, true);
                                    selnoviaLog.Instance.Info("CH3 1006信号");
                                }

                                CH3testCount = 0;
                                CH3TestRecord.Reset();
                                SetUITextBox(tb_CH3Code, "");
                                ch3workstation = yiqi.standby; //检测结果返回
                            }

                            if (!ActionResult)
                            {
                                ch3workstation = yiqi.start; //状态机回到启动前状态
                            }
                        }


                    }
                    break;

            }
        }

        /// <summary>
        /// Channel 4 copy of the same machine, using DataGridView2 and the channel 2 message box,
        /// and setting PLC coil 1007 at the end.
        /// </summary>
        public void CH4machine()
        {
            switch (ch4workstation)
            {
                case yiqi.start://开机变量
                    {
                        SetLabelText(lb_CH4_Status, "启动");
                        LL28CH4client.writeCoil("0", true);
                        ch4workstation = yiqi.prepare;

                    }
                    break;

                case yiqi.rst://复位代码
                    {
                        LL28CH4client.writeCoil("1", true);
                        SetProgressBar(pb_CH4progressBar, 0);

                        SetLabelText(lb_CH4_Status, "复位");
                        CH4testCount = 0;
                        CH4TestRecord.Reset();

                        Thread.Sleep(200);
                        ch4workstation = yiqi.standby;

                    }
                    break;
                case yiqi.prepare: //准备测试代码 
                    {
                        if (!prepareOutTime_Dictionary.ContainsKey(4))
                        {
                            // A deadline of now plus 5 s under key 4; the first prepare call only
                            // creates it, and later calls compare against it.
                            prepareOutTime_Dictionary[4] = DateTime.Now.AddSeconds(5);
                        }
                        else
                        {
                            if (DateTime.Now > prepareOutTime_Dictionary[4])
                            {
                                prepareOutTime_Dictionary.Remove(4);
                                ch4workstation = yiqi.start; //返回启动状态
                                break;
                            }
                        }


                        CH4TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        SetLabelText(lb_CH4_Result, "");
                        SetLabelText(lb_CH4_Status, "准备");
                        // Values round half to even, so a register of 99 gives 10 and one of 15
                        // gives 2.
                        int xiaojian = (Convert.ToInt32(LL28CH4client.ArrRegister[6] / 10d) + Convert.ToInt32(LL28CH4client.ArrRegister[7] / 10d) + Convert.ToInt32(LL28CH4client.ArrRegister[8] / 10d) + Convert.ToInt32(LL28CH4client.ArrRegister[9] / 10d));
                        SetProgressBar(pb_CH4progressBar, 0);
                        SetProgressBarMax(pb_CH4progressBar, (xiaojian + 1) * 10);
                        if (LL28CH4client.ArrCoil[2])
                        {

                            prepareOutTime_Dictionary.Remove(4);
                            ch4workstation = yiqi.test; //开始检漏

                        }
                    }
                    break;

                case yiqi.standby://复位代码
                    {
                        SetLabelText(lb_CH4_Status, "待机");
                        // Standby changes nothing on the instrument; it only waits for coil 2 to
                        // rise.
                        if (LL28CH4client.ArrCoil[2])
                        {
                            ch4workstation = yiqi.prepare; //开始检漏
                        }
                    }
                    break;
                case yiqi.test: //检漏中
                    {
                        int DeviceStatus = Convert.ToInt32(LL28CH4client.ArrRegister[34]);
                        switch (DeviceStatus) //测试流程状态
                        {
                            case 1:
                                SetLabelText(lb_CH4_Status, "准备");
                                break;
                            case 2:
                                SetLabelText(lb_CH4_Status, "充气");
                                break;
                            case 3:
                                SetLabelText(lb_CH4_Status, "平衡");
                                break;
                            case 4:
                                SetLabelText(lb_CH4_Status, "检测");
                                break;
                            case 5:
                                SetLabelText(lb_CH4_Status, "排气");
                                break;
                        }


                        int UnitType = Convert.ToInt32(LL28CH4client.ArrRegister[27]);
                        SetPUnit(4, UnitType);
                        int LeakUnit = Convert.ToInt32(LL28CH4client.ArrRegister[28]);
                        SetLUnit(4, LeakUnit);

                        string nowPressureValue = LL28CH4client.readFloatF2(48);
                        SetLabelText(lb_CH4nowPressure, nowPressureValue);
                        string TestPressureValue = LL28CH4client.readFloatF2(57);
                        SetLabelText(lb_CH4_TestPressure, TestPressureValue);
                        string BigLeakValue = LL28CH4client.readFloatF2(35);
                        SetLabelText(lb_CH4BigLeak, BigLeakValue);
                        string ActualLeakValue = LL28CH4client.readFloatF2(38);
                        if (ActualLeakValue.ToDouble() > 2000)
                        {
                            ActualLeakValue = "2000";
                        }
                        SetLabelText(lb_CH4_SmallLeak, ActualLeakValue);

                        int nowValue = pb_CH4progressBar.Value + 5;
                        SetProgressBar(pb_CH4progressBar, nowValue); ;
                        if (nowValue >= pb_CH4progressBar.Maximum)
                        {
                            nowValue = pb_CH4progressBar.Maximum;
                            SetProgressBar(pb_CH4progressBar, nowValue);
                        }
                        // A run that ends with a status other than 1 or 2 leaves the part
                        // unrecorded and the code box still filled.
                        if (!LL28CH4client.ArrCoil[2])
                        {
                            int Status = Convert.ToInt32(LL28CH4client.ArrRegister[41]);
                            string resultString = "";
                            if (Status == 1)
                            {
                                resultString = "OK";
                                SetLabelText(lb_CH4_Result, "OK", Color.Green);
                            }
                            else if (Status == 2)
                            {
                                resultString = "NG";
                                SetLabelText(lb_CH4_Result, "NG", Color.Red);
                            }
                            else
                            {
                                resultString = "";
                                SetLabelText(lb_CH4_Result, "");
                            }
                            if (resultString != "")
                            {
                                ch4workstation = yiqi.finish; //测试结果返回
                            }
                            else
                            {
                                SetProgressBar(pb_CH4progressBar, 0);
                                ch4workstation = yiqi.standby;
                            }
                        }

                    }
                    break;
                case yiqi.finish: //测试结果返回
                    {
                        SetLabelText(lb_CH4_Status, "完成");
                        CH4TestTime.stopTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        string nowPressureValue = LL28CH4client.readFloatF2(48);
                        SetLabelText(lb_CH4nowPressure, nowPressureValue);
                        string TestPressureValue = LL28CH4client.readFloatF2(57);
                        SetLabelText(lb_CH4_TestPressure, TestPressureValue);
                        string BigLeakValue = LL28CH4client.readFloatF2(35);
                        SetLabelText(lb_CH4BigLeak, BigLeakValue);
                        string ActualLeakValue = LL28CH4client.readFloatF2(38);
                        if (ActualLeakValue.ToDouble() > 2000)
                        {
                            ActualLeakValue = "2000";
                        }
                        SetLabelText(lb_CH4_SmallLeak, ActualLeakValue);
                        int Status = Convert.ToInt32(LL28CH4client.ArrRegister[41]);
                        bool result_bool = false;
                        if (Status == 1)
                        {
                            SetLabelText(lb_CH4_Result, "OK", Color.Green);
                            result_bool = true;
                        }
                        else if (Status == 2)
                        {
                            SetLabelText(lb_CH4_Result, "NG", Color.Red);
                            result_bool = false;
                        }
                        else
                            SetLabelText(lb_CH4_Result, "");

                        // The record code is taken from the box on every finished cycle, so the
                        // box must still hold the code until the part ends.
                        if (!LL28CH4client.ArrCoil[2])
                        {
                            SetProgressBar(pb_CH4progressBar, pb_CH4progressBar.Maximum);
                            CH4TestRecord.Code = tb_CH4Code.Text;
                            bool ActionResult = true;
                            //连续测试
                            bool LastTestResult = false;
                            // ActionResult is set true just above, so AddRecord runs on every
                            // finished cycle, as in channels 2 and 3.
                            if (ActionResult)
                            {
                                CH4TestRecord.AddRecord();
                            }

                            if (result_bool == false)
                            {
                                LastTestResult = true;
                            }
                            else
                            {
                                if (m_ContinueTest && ActionResult)
                                {
                                    CH4testCount = CH4testCount + 1;

                                    if (CH4testCount >= m_ContinueTestCount)
                                    {
                                        LastTestResult = true;
                                    }
                                    else
                                    {
                                        SetLabelText(lb_CH4_Status, "加气");
                                        Thread.Sleep(5000);
                                        ch4workstation = yiqi.start; //开始检漏

                                    }
                                }

                                if (!m_ContinueTest)
                                {
                                    LastTestResult = true;
                                }

                            }


                            // Channel 4 rows go to DataGridView2, the same grid channel 2 uses.
                            DataGridView2.Invoke(new Action<int, bool, string, string>(Display), new object[] { 4, result_bool, tb_CH4Code.Text, "" });
                            if (LastTestResult && ActionResult)
                            {

                                if (result_bool)
                                {
                                    m_production.AddOK();

                                }
                                else
                                {
                                    m_production.AddNG();
                                }
                                UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());
                                CreateFile(4, result_bool, tb_CH4Code.Text, CH4TestRecord.GetRecordList());

                                if (m_MESswitch)
                                {
                                    var RES = chuzhan(4, tb_CH4Code.Text, m_ActionName, m_Tools, G_CHECKFLOWID, result_bool);
                                    if (RES.flag)
                                    {
                                        SetLabelText(lb_CH4MES_OUTstatus, "PASS", Color.Green);

                                    }
                                    else
                                    {
                                        SetLabelText(lb_CH4MES_OUTstatus, "NG", Color.Red);
                                        // Check-out errors for channel 4 appear in the channel 2
                                        // message box.
                                        SetUITextBox(tb_CH2MainMessage, "CH4 出站NG:" + RES.errorMessage, null);

                                    }
                                }
                                if (HCPLC_client.Connected)
                                {
                                    Slot_PLC_WriteCoil(1007, true);
                                    selnoviaLog.Instance.Info("CH4 1007信号");
                                }

                                CH4testCount = 0;
                                CH4TestRecord.Reset();
                                // Clearing the code box last leaves it empty for the next scan
                                // before standby waits for coil 2.
                                SetUITextBox(tb_CH4Code, "");
                                ch4workstation = yiqi.standby; //检测结果返回
                            }

                            if (!ActionResult)
                            {
                                ch4workstation = yiqi.start; //状态机回到启动前状态
                            }
                        }


                    }
                    break;

            }
        }

        private void UploadProductionData(int total, int ok, int ng, double okRate)
        {
            // Shows the figures passed in; the rate is printed as given followed by %, so 97.5
            // shows as "97.5%".
            SetLabelText(lb_Total, "" + total);
            SetLabelText(lb_OKnumber, "" + ok);
            SetLabelText(lb_NGnumber, "" + ng);
            SetLabelText(lb_OKRate, string.Format("{0}%", okRate));

        }

        /// <summary>
        /// OK、NG数据向CSVEPPLUS页纸上新建文件
        /// </summary>
        /// <param name="result"></param>
        /// <param name="code"></param>
        private void CreateFile(int CH, bool result, string code, string data = null)
        {
            try
            {


                // Each format is written only when its filesave flag is set, and several can be on
                // at once.
                if (filesave.Excel)
                {
                    // The Excel write runs on a pool task and is not awaited, so its errors never
                    // reach the catch below; TXT and CSV run here in that order.
                    Task.Run(() => AddExcel(CH, result, code));
                }
                if (filesave.TXT)
                {
                    AddTxT(CH, data);
                }
                if (filesave.CSV)
                {
                    AddCSV(CH, result, code);
                }



            }
            catch (Exception ex)
            {
                // A failure shows a message box and is logged, and the calling state machine
                // carries on.
                MessageBox.Show("CreateFile:" + ex.Message);
                selnoviaLog.Instance.Error("CreateFile写入错误 ,行号" + ex.StackTrace.ToString() + " ", ex);
            }

        }

        private void SetPUnit(int ch, int unit)
        {
            // Pa is the fallback for any code outside 0 to 7.
            string PUnit = "Pa";
            switch (unit)
            {
                case 0:
                    PUnit = "Pa";
                    break;
                case 1:
                    PUnit = "KPa";
                    break;
                case 2:
                    PUnit = "MPa";
                    break;
                case 3:
                    PUnit = "bar";
                    break;
                case 4:
                    PUnit = "Psi";
                    break;
                case 5:
                    PUnit = "kg/cm^2";
                    break;
                case 6:
                    PUnit = "atm";
                    break;
                case 7:
                    PUnit = "mmHg";
                    break;
            }

            // A single Invoke runs the three label updates for the channel on the UI thread and
            // waits; a channel outside 1 to 4 updates nothing.
            switch (ch)
            {
                case 1:
                    lb_CH1_PressureUnit.Invoke(new MethodInvoker(delegate ()
                    {
                        lb_CH1BigLeakUnit.Text = PUnit;
                        lb_CH1_nowPressureUnit.Text = PUnit;
                        lb_CH1_PressureUnit.Text = PUnit;
                    }));
                    break;
                case 2:
                    lb_CH2_PressureUnit.Invoke(new MethodInvoker(delegate ()
                    {
                        lb_CH2BigLeakUnit.Text = PUnit;
                        lb_CH2_nowPressureUnit.Text = PUnit;
                        lb_CH2_PressureUnit.Text = PUnit;
                    }));
                    break;
                case 3:
                    lb_CH3_PressureUnit.Invoke(new MethodInvoker(delegate ()
                    {
                        lb_CH3BigLeakUnit.Text = PUnit;
                        lb_CH3_nowPressureUnit.Text = PUnit;
                        lb_CH3_PressureUnit.Text = PUnit;
                    }));
                    break;
                case 4:
                    lb_CH4_PressureUnit.Invoke(new MethodInvoker(delegate ()
                    {
                        lb_CH4BigLeakUnit.Text = PUnit;
                        lb_CH4_nowPressureUnit.Text = PUnit;
                        lb_CH4_PressureUnit.Text = PUnit;
                    }));
                    break;


            }
        }
    }
}
