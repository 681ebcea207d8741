/*
 * Turns each channel's test result into records: a text log line, an Excel row, an online or
 * offline CSV line, and a row in one of the two result grids, with a few helpers for thread-safe
 * UI updates. Every record writer follows the same path: pick the channel's LL28CH*client and
 * labels, read register 38 as the raw leak, turn values above 2000 into a fault message through
 * LeakNG_ARP, then format the fill, balance, test and exhaust times and the pressure. The writers
 * share filesave.Path as the output root, and AddTxT stores its default into it, so whichever
 * writer runs first decides the root the others use. The closing handler cancels cts and tears
 * down the four clients; once cts is cancelled, SetLabelText and SetUITextBox stop touching the
 * UI.
 */
using EasyModbus;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows a unit code on channel ch's small-leak unit label. unit 0 to 6 picks Pa, KPa,
        /// mbar, atm, sccm, ccm3/s or Pa/s. For example, unit 4 on ch 2 sets lb_CH2_SmallLeakUnit
        /// to "sccm".
        /// </summary>
        private void SetLUnit(int ch, int unit)
        {
            // Any unit outside 0 to 6 keeps this starting value, so the label shows "Pa" rather
            // than being left unchanged.
            string LUnit = "Pa";
            switch (unit)
            {
                case 0: LUnit = "Pa"; break;
                case 1: LUnit = "KPa"; break;
                case 2: LUnit = "mbar"; break;
                case 3: LUnit = "atm"; break;
                case 4: LUnit = "sccm"; break;
                case 5: LUnit = "ccm3/s"; break;
                case 6: LUnit = "Pa/s"; break;
            }
            // A ch outside 1 to 4 matches no case, so nothing is updated.
            switch (ch)
            {
                // Invoke is synchronous, so a worker thread waits here until the UI thread has set
                // the text. Unlike SetLabelText, there is no check for disposal or cancellation.
                case 1: lb_CH1_SmallLeakUnit.Invoke(new MethodInvoker(() =>
                {
                    lb_CH1_SmallLeakUnit.Text = LUnit;
                })); break;
                case 2: lb_CH2_SmallLeakUnit.Invoke(new MethodInvoker(() =>
                {
                    lb_CH2_SmallLeakUnit.Text = LUnit;
                })); break;
                case 3: lb_CH3_SmallLeakUnit.Invoke(new MethodInvoker(() =>
                {
                    lb_CH3_SmallLeakUnit.Text = LUnit;
                })); break;
                case 4: lb_CH4_SmallLeakUnit.Invoke(new MethodInvoker(() =>
                {
                    lb_CH4_SmallLeakUnit.Text = LUnit;
                })); break;
            }
        }
        /// <summary>
        /// Appends one human-readable line for channel CH to a daily text file. The line holds the
        /// barcode, OK/NG, the four phase times read from the client's ArrRegister, the test
        /// pressure label and the leak value or fault text. Any exception is logged and swallowed,
        /// so a failed write never reaches the caller.
        /// </summary>
        public void AddTxT(int CH, bool result, string code)
        {
            try
            {
                // The Desktop assignment is replaced by the next line, so the default root is the
                // Storage folder under the application base directory. It is stored back into
                // filesave.Path, which means AddExcel and the CSV writers also use it afterwards
                // instead of their Desktop fallback.
                if (string.IsNullOrEmpty(filesave.Path))
                {
                    filesave.Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    filesave.Path = AppDomain.CurrentDomain.BaseDirectory + "Storage";
                }

                string FilePath = filesave.Path + "\\";

                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                // If CH is not 1 to 4, no branch fills this, and an empty line still gets written
                // to a file named after that CH.
                string updata = "";
                if (CH == 1)
                {
                    string smallLeak;
                    // Register 38 holds the leak result. A value above 2000 is read as a fault
                    // code and turned into text by LeakNG_ARP. Otherwise the value already shown
                    // on the CH1 labels is used, with its unit.
                    string rawLeak = LL28CH1client.readFloatF2(38);
                    if (rawLeak.ToDouble(0) > 2000)
                    {
                        smallLeak = LeakNG_ARP(rawLeak);
                    }
                    else
                    {
                        smallLeak = lb_CH1_SmallLeak.Text + lb_CH1_SmallLeakUnit.Text;
                    }
                    // Registers 6 to 9 hold the fill, balance, test and exhaust times in tenths of
                    // a second. For example, a register value of 35 becomes "3.5s". The string
                    // ends in "\n" and WriteLine adds another line break, so each record is
                    // followed by an empty line.
                    updata = "CH1 时间 " + DateTime.Now.ToString() + " 条形码 " + code + " 结果" + (result ? "OK" : "NG") +
                             " 充气时间" + (LL28CH1client.ArrRegister[6] / 10.0).ToString() + "s" +
                             " 平衡时间" + (LL28CH1client.ArrRegister[7] / 10.0).ToString() + "s" +
                             " 测试时间" + (LL28CH1client.ArrRegister[8] / 10.0).ToString() + "s" +
                             " 排气时间" + (LL28CH1client.ArrRegister[9] / 10.0).ToString() + "s" +
                             " 测试压力" + lb_CH1_TestPressure.Text + lb_CH1_PressureUnit.Text +
                             " 泄漏量" + smallLeak + " " +
                             "\n";
                }
                if (CH == 2)
                {
                    string smallLeak;
                    string rawLeak = LL28CH2client.readFloatF2(38);
                    if (rawLeak.ToDouble(0) > 2000)
                    {
                        smallLeak = LeakNG_ARP(rawLeak);
                    }
                    else
                    {

                        smallLeak = lb_CH2_SmallLeak.Text + lb_CH2_SmallLeakUnit.Text;
                    }
                    updata = "CH2 时间 " + DateTime.Now.ToString() + " 条形码 " + code + " 结果" + (result ? "OK" : "NG") +
                             " 充气时间" + (LL28CH2client.ArrRegister[6] / 10.0).ToString() + "s" +
                             " 平衡时间" + (LL28CH2client.ArrRegister[7] / 10.0).ToString() + "s" +
                             " 测试时间" + (LL28CH2client.ArrRegister[8] / 10.0).ToString() + "s" +
                             " 排气时间" + (LL28CH2client.ArrRegister[9] / 10.0).ToString() + "s" +
                             " 测试压力" + lb_CH2_TestPressure.Text + lb_CH2_PressureUnit.Text +
                             " 泄漏量" + smallLeak + " " +
                             "\n";
                }
                if (CH == 3)
                {
                    string smallLeak;
                    string rawLeak = LL28CH3client.readFloatF2(38);
                    if (rawLeak.ToDouble(0) > 2000)
                    {
                        smallLeak = LeakNG_ARP(rawLeak);
                    }
                    else
                    {
                        smallLeak = lb_CH3_SmallLeak.Text + lb_CH3_SmallLeakUnit.Text;
                    }
                    updata = "CH3 时间 " + DateTime.Now.ToString() + " 条形码 " + code + " 结果" + (result ? "OK" : "NG") +
                             " 充气时间" + (LL28CH3client.ArrRegister[6] / 10.0).ToString() + "s" +
                             " 平衡时间" + (LL28CH3client.ArrRegister[7] / 10.0).ToString() + "s" +
                             " 测试时间" + (LL28CH3client.ArrRegister[8] / 10.0).ToString() + "s" +
                             " 排气时间" + (LL28CH3client.ArrRegister[9] / 10.0).ToString() + "s" +
                             " 测试压力" + lb_CH3_TestPressure.Text + lb_CH3_PressureUnit.Text +
                             " 泄漏量" + smallLeak + " " +
                             "\n";
                }
                if (CH == 4)
                {
                    string smallLeak;
                    string rawLeak = LL28CH4client.readFloatF2(38);
                    if (rawLeak.ToDouble(0) > 2000)
                    {
                        smallLeak = LeakNG_ARP(rawLeak);
                    }
                    else
                    {

                        smallLeak = lb_CH4_SmallLeak.Text + lb_CH4_SmallLeakUnit.Text;
                    }
                    updata = "CH4 时间 " + DateTime.Now.ToString() + " 条形码 " + code + " 结果" + (result ? "OK" : "NG") +
                             " 充气时间" + (LL28CH4client.ArrRegister[6] / 10.0).ToString() + "s" +
                             " 平衡时间" + (LL28CH4client.ArrRegister[7] / 10.0).ToString() + "s" +
                             " 测试时间" + (LL28CH4client.ArrRegister[8] / 10.0).ToString() + "s" +
                             " 排气时间" + (LL28CH4client.ArrRegister[9] / 10.0).ToString() + "s" +
                             " 测试压力" + lb_CH4_TestPressure.Text + lb_CH4_PressureUnit.Text +
                             " 泄漏量" + smallLeak + " " +
                             "\n";
                }
                // One file per channel per day: the name is the current day in yyyy-MM-dd form
                // followed by "_" and the channel number, so channel 3 writes to a file ending in
                // "_3.txt".
                string path = FilePath + DateTime.Today.ToString("yyyy-MM-dd") + "_" + CH.ToString() + ".txt";
                // Both branches write the same line. FileMode.Create starts a new file and
                // FileMode.Append adds to the end of an existing one. The writer is closed before
                // the stream so the buffered text is flushed to disk.
                if (!File.Exists(path))
                {
                    var fs = new FileStream(path, FileMode.Create, FileAccess.Write);


                    var sw = new StreamWriter(fs);
                    sw.WriteLine(updata);
                    sw.Close();
                    fs.Close();

                }

                else
                {
                    var fs = new FileStream(path, FileMode.Append, FileAccess.Write);

                    var sw = new StreamWriter(fs);
                    sw.WriteLine(updata);
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so a caller can't tell whether the record was saved.
                selnoviaLog.Instance.Error($"AddTxT写入错误 CH{CH}: {ex.Message}", ex);
            }
        }
        /// <summary>
        /// Same folder and daily file rule as the overload above, but the caller supplies the whole
        /// line, and nothing is read from the device or the labels.
        /// </summary>
        public void AddTxT(int CH, string updata)
        {
            try
            {

                // This also stores Storage under the base directory into filesave.Path, just as
                // the other overload does.
                if (string.IsNullOrEmpty(filesave.Path))
                {
                    filesave.Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    filesave.Path = AppDomain.CurrentDomain.BaseDirectory + "Storage";
                }
                string FilePath = filesave.Path + "\\";
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                string path = FilePath + DateTime.Today.ToString("yyyy-MM-dd") + "_" + CH.ToString() + ".txt";
                if (!File.Exists(path))
                {
                    var fs = new FileStream(path, FileMode.Create, FileAccess.Write);


                    var sw = new StreamWriter(fs);
                    // WriteLine adds the line break, so updata should not end with one unless an
                    // empty line is wanted.
                    sw.WriteLine(updata);
                    sw.Close();
                    fs.Close();

                }

                else
                {
                    var fs = new FileStream(path, FileMode.Append, FileAccess.Write);

                    var sw = new StreamWriter(fs);
                    sw.WriteLine(updata);
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error($"AddTxT写入错误 CH{CH}: {ex.Message}", ex);
            }
        }
        /// <summary>
        /// Adds one row to the channel's daily .xls workbook through Excel COM automation. Excel
        /// must be installed, and each call starts and quits its own Excel instance. If the file is
        /// missing, a header row is created first. The next free row is found by searching for the
        /// last used cell. Errors close Excel, show a message box and are logged.
        /// </summary>
        private void AddExcel(int CH, bool result, string code)
        {
            Console.WriteLine("AddExcel code: " + code);
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbook wBook = null;
            try
            {
                try
                {
                    string day = DateTime.Now.ToString("yyyyMMdd");
                    // Unlike AddTxT, the fallback here is the Desktop. It is also stored in
                    // filesave.Path, so later AddTxT and CSV calls use the Desktop too.
                    if (string.IsNullOrEmpty(filesave.Path))
                    {
                        filesave.Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }
                    string FilePath = filesave.Path + "\\";
                    // Each channel gets its own subfolder. A CH outside 1 to 4 adds no subfolder,
                    // and later leaves textInfo null, so the loop that writes the row throws and
                    // the catch reports it.
                    if (CH == 1)
                    {
                        FilePath += "CH1\\";
                    }
                    else if (CH == 2)
                    {
                        FilePath += "CH2\\";
                    }
                    else if (CH == 3)
                    {
                        FilePath += "CH3\\";
                    }
                    else if (CH == 4)
                    {
                        FilePath += "CH4\\";
                    }
                    if (!Directory.Exists(FilePath))
                    {
                        Directory.CreateDirectory(FilePath);
                    }
                    // For example, CH 2 gives a name like 2_yyyyMMdd.xls inside the CH2 folder.
                    string fileName = CH.ToString() + "_" + day + ".xls";
                    FilePath += fileName;

                    excel = new Microsoft.Office.Interop.Excel.Application();

                    // A new workbook gets the 15 column headers in row 1 and is saved and closed.
                    // The code below then always reopens the file from disk, so new and existing
                    // files follow the same path.
                    if (!File.Exists(FilePath))
                    {
                        wBook = excel.Workbooks.Add(Type.Missing);
                        Microsoft.Office.Interop.Excel.Worksheet wSheet = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Sheets[1];
                        // The order of these headers must match the order of the textInfo entries
                        // built below, because both are written by column position.
                        string[] headers = { "时间", "条形码", "充气时间", "平衡时间", "检测时间", "排气时间", "充气压力上限", "充气压力下限", "平衡压差上限", "平衡压差下限", "泄漏量上限", "泄漏量下限", "测试结果", "测试压力", "微漏泄漏量" };
                        for (int i = 0; i < headers.Length; i++)
                        {
                            wSheet.Cells[1, i + 1] = headers[i];
                        }
                        // The access mode is xlNoChange, and the other arguments are left at
                        // Excel's defaults through Type.Missing.
                        wBook.SaveAs(FilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        wBook.Close(Type.Missing, Type.Missing, Type.Missing);
                    }

                    wBook = excel.Workbooks.Open(FilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet wSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)wBook.Sheets[1];
                    Microsoft.Office.Interop.Excel.Range range = wSheet1.Cells;
                    // Searching for "*" backwards by rows finds the last non-empty cell, and its
                    // Row is the last used row. The header guarantees at least row 1, so a new
                    // file gets its first data row at row 2.
                    int rowIndex = range.Find("*", Missing.Value, Missing.Value, Missing.Value,
             XlSearchOrder.xlByRows, XlSearchDirection.xlPrevious, false, Missing.Value, Missing.Value).Row;

                    string[] textInfo = null;
                    if (CH == 1)
                    {
                        string smallLeak;
                        // The fault-code rule is the same as in AddTxT: a raw leak above 2000
                        // becomes LeakNG_ARP text instead of the label value.
                        string rawLeak = LL28CH1client.readFloatF2(38);
                        if (rawLeak.ToDouble(0) > 2000)
                        {
                            smallLeak = LeakNG_ARP(rawLeak);
                        }
                        else
                        {
                            smallLeak = lb_CH1_SmallLeak.Text + lb_CH1_SmallLeakUnit.Text;
                        }
                        // There are 15 values, one per header. Registers 13, 15, 17 and 19 are
                        // written with the pressure unit label as the fill and balance limits, and
                        // 21 and 23 with the leak unit label as the leak limits. Each is read live
                        // from the client when the row is built.
                        textInfo = new string[] {
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), code, (LL28CH1client.ArrRegister[6] / 10.0).ToString() + "s", (LL28CH1client.ArrRegister[7] / 10.0).ToString() + "s", (LL28CH1client.ArrRegister[8] / 10.0).ToString() + "s",
            (LL28CH1client.ArrRegister[9] / 10.0).ToString() + "s",LL28CH1client.readFloatF2(13)+ lb_CH1_PressureUnit.Text,LL28CH1client.readFloatF2(15)+ lb_CH1_PressureUnit.Text,LL28CH1client.readFloatF2(17)+ lb_CH1_PressureUnit.Text,LL28CH1client.readFloatF2(19)+ lb_CH1_PressureUnit.Text,LL28CH1client.readFloatF2(21)+ lb_CH1_SmallLeakUnit.Text,LL28CH1client.readFloatF2(23)+ lb_CH1_SmallLeakUnit.Text,result ? "OK" : "NG",lb_CH1_TestPressure.Text+ lb_CH1_PressureUnit.Text,smallLeak};
                    }
                    else if (CH == 2)
                    {
                        string smallLeak;
                        string rawLeak = LL28CH2client.readFloatF2(38);
                        if (rawLeak.ToDouble(0) > 2000)
                        {
                            smallLeak = LeakNG_ARP(rawLeak);
                        }
                        else
                        {
                            smallLeak = lb_CH2_SmallLeak.Text + lb_CH2_SmallLeakUnit.Text;
                        }
                        textInfo = new string[] {
DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), code, (LL28CH2client.ArrRegister[6] / 10.0).ToString() + "s", (LL28CH2client.ArrRegister[7] / 10.0).ToString() + "s", (LL28CH2client.ArrRegister[8] / 10.0).ToString() + "s",
(LL28CH2client.ArrRegister[9] / 10.0).ToString() + "s",LL28CH2client.readFloatF2(13)+ lb_CH2_PressureUnit.Text,LL28CH2client.readFloatF2(15)+ lb_CH2_PressureUnit.Text,LL28CH2client.readFloatF2(17)+ lb_CH2_PressureUnit.Text,LL28CH2client.readFloatF2(19)+ lb_CH2_PressureUnit.Text,LL28CH2client.readFloatF2(21)+ lb_CH2_SmallLeakUnit.Text,LL28CH2client.readFloatF2(23)+ lb_CH2_SmallLeakUnit.Text,result ? "OK" : "NG",lb_CH2_TestPressure.Text+ lb_CH2_PressureUnit.Text,smallLeak};
                    }
                    else if (CH == 3)
                    {
                        string smallLeak;
                        string rawLeak = LL28CH3client.readFloatF2(38);
                        if (rawLeak.ToDouble(0) > 2000)
                        {
                            smallLeak = LeakNG_ARP(rawLeak);
                        }
                        else
                        {

                            smallLeak = lb_CH3_SmallLeak.Text + lb_CH3_SmallLeakUnit.Text;
                        }
                        textInfo = new string[]{
DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), code,(LL28CH3client.ArrRegister[6] / 10.0).ToString()+"s", (LL28CH3client.ArrRegister[7] / 10.0).ToString() + "s", (LL28CH3client.ArrRegister[8] / 10.0).ToString() + "s",
(LL28CH3client.ArrRegister[9] / 10.0).ToString() + "s",LL28CH3client.readFloatF2(13)+ lb_CH3_PressureUnit.Text,LL28CH3client.readFloatF2(15)+ lb_CH3_PressureUnit.Text,LL28CH3client.readFloatF2(17)+ lb_CH3_PressureUnit.Text,LL28CH3client.readFloatF2(19)+ lb_CH3_PressureUnit.Text,LL28CH3client.readFloatF2(21)+ lb_CH3_SmallLeakUnit.Text,LL28CH3client.readFloatF2(23)+ lb_CH3_SmallLeakUnit.Text,result ? "OK" : "NG",lb_CH3_TestPressure.Text+ lb_CH3_PressureUnit.Text,smallLeak

                    };
                    }
                    else if (CH == 4)
                    {
                        string smallLeak;
                        string rawLeak = LL28CH4client.readFloatF2(38);
                        if (rawLeak.ToDouble(0) > 2000)
                        {
                            smallLeak = LeakNG_ARP(rawLeak);
                        }
                        else
                        {
                            smallLeak = lb_CH4_SmallLeak.Text + lb_CH4_SmallLeakUnit.Text;
                        }
                        textInfo = new string[]{
DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), code,(LL28CH4client.ArrRegister[6] / 10.0).ToString()+"s", (LL28CH4client.ArrRegister[7] / 10.0).ToString() + "s", (LL28CH4client.ArrRegister[8] / 10.0).ToString() + "s",
(LL28CH4client.ArrRegister[9] / 10.0).ToString() + "s",LL28CH4client.readFloatF2(13)+ lb_CH4_PressureUnit.Text,LL28CH4client.readFloatF2(15)+ lb_CH4_PressureUnit.Text,LL28CH4client.readFloatF2(17)+ lb_CH4_PressureUnit.Text,LL28CH4client.readFloatF2(19)+ lb_CH4_PressureUnit.Text,LL28CH4client.readFloatF2(21)+ lb_CH4_SmallLeakUnit.Text,LL28CH4client.readFloatF2(23)+ lb_CH4_SmallLeakUnit.Text,result ? "OK" : "NG",lb_CH4_TestPressure.Text+ lb_CH4_PressureUnit.Text,smallLeak

                    };

                    }
                    // The row is written one cell at a time, one COM call per column, into the row
                    // just below the last used one.
                    for (int i = 0; i < textInfo.Length; i++)
                    {
                        wSheet1.Cells[rowIndex + 1, i + 1] = textInfo[i];
                    }
                    // The workbook is saved before it is closed and Excel is quit. The COM objects
                    // are then released so the Excel process can exit.
                    wBook.Save();
                    wBook.Close(Type.Missing, Type.Missing, Type.Missing);
                    excel.Quit();

                    Marshal.ReleaseComObject(wSheet1);
                    Marshal.ReleaseComObject(wBook);
                    Marshal.ReleaseComObject(excel);

                }
                catch (Exception ex)
                {
                    // 出错时也关闭工作簿、退出 Excel，不留下后台 Excel 进程（工作簿可能已经关闭）
                    try { wBook?.Close(false, Type.Missing, Type.Missing); } catch (Exception) { }
                    // MessageBox.Show blocks the thread that called AddExcel until the user
                    // dismisses it. The error is logged only after that.
                    excel?.Quit();
                    MessageBox.Show("Excel写入错误:" + ex.Message);


                    selnoviaLog.Instance.Error("Excel写入错误 ,行号" + ex.StackTrace + " ", ex);
                }
            }


            finally
            {

                // 垃圾回收
                GC.Collect();
                // The finally block runs on both success and failure. Waiting for finalizers lets
                // any remaining COM wrappers release their hold on Excel before the method
                // returns.
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Writes one CSV line for an offline test. IsSpot true goes to the 离线OK folder and false
        /// goes to 离线NG, with a daily file per channel. The header is written only when the file
        /// does not exist yet. The error handling matches AddTxT: log and continue.
        /// </summary>
        private void AddCSVLiXianNg(int CH, bool IsSpot, string code)
        {
            try
            {

                string FilePath;
                string day = DateTime.Now.ToString("yyyyMMdd");
                // The Desktop fallback is used only for this call and is not stored in
                // filesave.Path, unlike in AddTxT and AddExcel.
                if (string.IsNullOrEmpty(filesave.Path))
                {
                    FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";

                }
                else
                {
                    FilePath = filesave.Path + "\\";
                }

                // In each branch the file prefix comes out the same as CH + "_" + day. For
                // example, CH 3 with IsSpot false gives a file like 3_yyyyMMdd.csv in the 离线NG
                // folder.
                if (IsSpot)
                {

                    if (CH == 1)
                    {
                        FilePath += "离线OK\\";
                        day = "1_" + day;
                    }
                    else if (CH == 2)
                    {
                        FilePath += "离线OK\\";
                        day = "2_" + day;
                    }
                    else
                    {
                        FilePath += "离线OK\\";
                        day = CH + "_" + day;
                    }
                }
                else
                {
                    if (CH == 1)
                    {
                        FilePath += "离线NG\\";
                        day = "1_" + day;
                    }
                    else if (CH == 2)
                    {
                        FilePath += "离线NG\\";
                        day = "2_" + day;
                    }
                    else
                    {
                        FilePath += "离线NG\\";
                        day = CH + "_" + day;
                    }
                }
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                string fileName = day + ".csv";
                FilePath += fileName;
                // Only a new file gets the nine-column header. An existing file is appended to as
                // it is.
                if (!File.Exists(FilePath))
                {

                    // Encoding.UTF8 writes a byte-order mark when the file is created, so the
                    // Chinese headers are read correctly as UTF-8. Appending to an existing file
                    // does not add another mark.
                    StreamWriter CsvInfo0 = new StreamWriter(FilePath, true, Encoding.UTF8);
                    CsvInfo0.Write("时间" + "," + "条形码" + "," + "充气时间" + "," + "平衡时间" + "," + "测试时间" + "," + "排气时间" + "," + "测试压力" + "," + "泄漏量" + "," + "测试结果" + "\r\n");
                    CsvInfo0.Flush();
                    CsvInfo0.Close();
                }

                // The file is reopened for each record and closed right away, so no handle stays
                // open between tests.
                StreamWriter CsvInfo = new StreamWriter(FilePath, true, Encoding.UTF8);
                string testTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                // The time goes in the first column, and the remaining columns under the header
                // come from GetCsvLine for the same channel and barcode. The header row ends in
                // "\r\n" and data rows end in "\n".
                CsvInfo.Write(testTime + "," + GetCsvLine(CH, code) + "\n");//原参数
                CsvInfo.Flush();
                CsvInfo.Close();
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error($"AddCSVLiXianNg写入错误 CH{CH}: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Online version of AddCSVLiXianNg, with the same file naming, header and append rules.
        /// IsSpot true writes under 在线OK and false under 在线NG.
        /// </summary>
        private void AddCSV(int CH, bool IsSpot, string code)
        {
            try
            {

                string FilePath;
                string day = DateTime.Now.ToString("yyyyMMdd");
                // As in the offline writer, the Desktop fallback applies only to this call and is
                // not saved.
                if (string.IsNullOrEmpty(filesave.Path))
                {
                    FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";

                }
                else
                {
                    FilePath = filesave.Path + "\\";
                }

                // For example, CH 1 with IsSpot true ends up in 在线OK with a file like
                // 1_yyyyMMdd.csv.
                if (IsSpot)
                {

                    if (CH == 1)
                    {
                        FilePath += "在线OK\\";
                        day = "1_" + day;
                    }
                    else if (CH == 2)
                    {
                        FilePath += "在线OK\\";
                        day = "2_" + day;
                    }
                    else
                    {
                        FilePath += "在线OK\\";
                        day = CH + "_" + day;
                    }
                }
                else
                {
                    if (CH == 1)
                    {
                        FilePath += "在线NG\\";
                        day = "1_" + day;
                    }
                    else if (CH == 2)
                    {
                        FilePath += "在线NG\\";
                        day = "2_" + day;
                    }
                    else
                    {
                        FilePath += "在线NG\\";
                        day = CH + "_" + day;
                    }
                }
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                string fileName = day + ".csv";
                FilePath += fileName;
                // The header and the line formatting match the offline file, so both kinds of CSV
                // have the same columns.
                if (!File.Exists(FilePath))
                {

                    StreamWriter CsvInfo0 = new StreamWriter(FilePath, true, Encoding.UTF8);
                    CsvInfo0.Write("时间" + "," + "条形码" + "," + "充气时间" + "," + "平衡时间" + "," + "测试时间" + "," + "排气时间" + "," + "测试压力" + "," + "泄漏量" + "," + "测试结果" + "\r\n");
                    CsvInfo0.Flush();
                    CsvInfo0.Close();
                }


                StreamWriter CsvInfo = new StreamWriter(FilePath, true, Encoding.UTF8);
                string testTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                // The line is built by GetCsvLine, so the columns written here are not the same as
                // the ones AddTxT or AddExcel build from the labels.
                CsvInfo.Write(testTime + "," + GetCsvLine(CH, code) + "\n");//原参数
                CsvInfo.Flush();
                CsvInfo.Close();
            }
            catch (Exception ex)
            {
                selnoviaLog.Instance.Error($"AddCSV写入错误 CH{CH}: {ex.Message}", ex);
            }
        }
        /// <summary>
        /// Adds a five-cell summary row at the top of a result grid. Channels 1 and 3 go to
        /// DataGridView1 and channels 2 and 4 to DataGridView2. The grids are changed directly with
        /// no Invoke, so this has to run on the UI thread.
        /// </summary>
        private void Display(int CH, bool result, string code, string mode)
        {
            string time = DateTime.Now.ToString("HH:mm:ss");
            // The first cell combines channel, mode and time. For example, mode "" on CH 1 gives
            // "[CH1] HH:mm:ss". The leak cell uses the same above-2000 fault-code rule as the file
            // writers.
            if (CH == 1)
            {

                string smallLeak;
                string rawLeak = LL28CH1client.readFloatF2(38);
                if (rawLeak.ToDouble(0) > 2000)
                {
                    smallLeak = LeakNG_ARP(rawLeak);
                }
                else
                {
                    smallLeak = lb_CH1_SmallLeak.Text + lb_CH1_SmallLeakUnit.Text;
                }
                var rowInput1 = new string[] { $"[CH{CH}{mode}] {time}",
                        code,
                        lb_CH1_TestPressure.Text + lb_CH1_PressureUnit.Text,
                        smallLeak,
                        result ? "OK" : "NG" };
                // Inserting at index 0 keeps the newest result at the top of the grid.
                DataGridView1.Rows.Insert(0, new object[] { rowInput1[0], rowInput1[1], rowInput1[2], rowInput1[3], rowInput1[4] });
            }
            // The branches are checked in the order 1, 3, 2, 4 because they are grouped by grid.
            // Each CH matches at most one branch, and any other value adds no row.
            if (CH == 3)
            {

                string smallLeak;
                string rawLeak = LL28CH3client.readFloatF2(38);
                if (rawLeak.ToDouble(0) > 2000)
                {
                    smallLeak = LeakNG_ARP(rawLeak);
                }
                else
                {
                    smallLeak = lb_CH3_SmallLeak.Text + lb_CH3_SmallLeakUnit.Text;
                }
                var rowInput3 = new string[] { $"[CH{CH}{mode}] {time}",
                        code,
                        lb_CH3_TestPressure.Text + lb_CH3_PressureUnit.Text,
                        smallLeak,
                        result ? "OK" : "NG" };
                DataGridView1.Rows.Insert(0, new object[] { rowInput3[0], rowInput3[1], rowInput3[2], rowInput3[3], rowInput3[4] });
            }
            if (CH == 2)
            {

                string smallLeak;
                string rawLeak = LL28CH2client.readFloatF2(38);
                if (rawLeak.ToDouble(0) > 2000)
                {
                    smallLeak = LeakNG_ARP(rawLeak);
                }
                else
                {
                    smallLeak = lb_CH2_SmallLeak.Text + lb_CH2_SmallLeakUnit.Text;
                }
                var rowInput2 = new string[] { $"[CH{CH}{mode}] {time}",
                        code,
                        lb_CH2_TestPressure.Text + lb_CH2_PressureUnit.Text,
                        smallLeak,
                        result ? "OK" : "NG" };
                // Channel 2 shares DataGridView2 with channel 4.
                DataGridView2.Rows.Insert(0, new object[] { rowInput2[0], rowInput2[1], rowInput2[2], rowInput2[3], rowInput2[4] });
            }
            if (CH == 4)
            {

                string smallLeak;
                string rawLeak = LL28CH4client.readFloatF2(38);
                if (rawLeak.ToDouble(0) > 2000)
                {
                    smallLeak = LeakNG_ARP(rawLeak);
                }
                else
                {
                    smallLeak = lb_CH4_SmallLeak.Text + lb_CH4_SmallLeakUnit.Text;
                }
                var rowInput4 = new string[] { $"[CH{CH}{mode}] {time}",
                        code,
                        lb_CH4_TestPressure.Text + lb_CH4_PressureUnit.Text,
                        smallLeak,
                        result ? "OK" : "NG" };
                DataGridView2.Rows.Insert(0, new object[] { rowInput4[0], rowInput4[1], rowInput4[2], rowInput4[3], rowInput4[4] });
            }
        }
        /// <summary>
        /// Turns a raw leak value read as a fault code into a fixed Chinese message. Only the part
        /// before the first '.' is compared. For example, "5002.00" gives "超出平衡压差上限", and any text
        /// not in the 5000 to 5005 range gives "--".
        /// </summary>
        private string LeakNG_ARP(string leakdata)
        {
            // Split always returns at least one element, so [0] exists even when there is no '.'.
            // In that case the whole string is compared, so "5000" alone matches too.
            if (leakdata.Split('.')[0] == "5000")
            {
                return "超出充气上限";
            }
            else if (leakdata.Split('.')[0] == "5001")
            {
                return "超出充气下限";
            }
            else if (leakdata.Split('.')[0] == "5002")
            {
                return "超出平衡压差上限";
            }
            else if (leakdata.Split('.')[0] == "5003")
            {
                return "超出平衡压差下限";
            }
            else if (leakdata.Split('.')[0] == "5004")
            {
                return "平衡超出充气压力上限";
            }
            else if (leakdata.Split('.')[0] == "5005")
            {
                return "平衡超出充气压力下限";
            }
            else
                return "--";
        }
        /// <summary>
        /// Maps the same fault codes as LeakNG_ARP to short two-digit codes: 5000 to 5005 become
        /// "50" to "55", and anything else becomes "49". For example, "5003.5" gives "53".
        /// </summary>
        private string LeakNG_ARP_Text(string leakdata)
        {
            if (leakdata.Split('.')[0] == "5000")
                return "50"; 
            else if (leakdata.Split('.')[0] == "5001")
                return "51";
            else if (leakdata.Split('.')[0] == "5002")
                return "52";
            else if (leakdata.Split('.')[0] == "5003")
                return "53";
            else if (leakdata.Split('.')[0] == "5004")
                return "54";
            else if (leakdata.Split('.')[0] == "5005")
                return "55";
            else
                return "49";
        }


        /// <summary>
        /// Asks for confirmation before closing. On Yes, background work is stopped, each channel's
        /// client is shut down and the application exits. On No, closing is cancelled.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog is modal, so nothing below runs until the user answers.
            if (MessageBox.Show("将要关闭窗体，是否继续？", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // 在窗口关闭时，取消后台任务
                if (cts != null && !cts.IsCancellationRequested)
                {
                    // Cancelling first makes SetLabelText and SetUITextBox return early, so posted
                    // UI updates stop while the clients are torn down.
                    cts.Cancel();
                    cts.Dispose();
                }

                // 断开并释放 Modbus 客户端
                LL28CH1client?.Stop();
                // The ?. on each call lets this run even if a channel's client was never created.
                // Each client is stopped, then disconnected, then disposed.
                LL28CH1client?.Disconnect();
                LL28CH1client?.Dispose();
                // Setting the field to null makes later code that uses ?. on this client skip it
                // instead of reaching a disposed object.
                LL28CH1client = null;

                LL28CH2client?.Stop();
                LL28CH2client?.Disconnect();
                LL28CH2client?.Dispose();
                LL28CH2client = null;

                LL28CH3client?.Stop();
                LL28CH3client?.Disconnect();
                LL28CH3client?.Dispose();
                LL28CH3client = null;

                LL28CH4client?.Stop();
                LL28CH4client?.Disconnect();
                LL28CH4client?.Dispose();
                LL28CH4client = null;
                // e.Cancel is cleared explicitly so this close goes ahead.
                e.Cancel = false;
                FormClosing -= Form1_FormClosing;   // Application.Exit 会再次触发 FormClosing，不再询问
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                // On No the form stays open and the clients are left untouched.
                e.Cancel = true;
            }
        }




        /// <summary>
        /// Sets a Label's text, and its colour only when one is given, from any thread. Once the
        /// label is disposed or cts has been cancelled, the call does nothing.
        /// </summary>
        private void SetLabelText(System.Windows.Forms.Label label, string text, System.Nullable<Color> color= null)
        {
            try
            {
                // This early return is what keeps late worker updates from reaching the UI during
                // shutdown, after the closing handler cancels cts.
                if (label.IsDisposed || (cts?.IsCancellationRequested ?? false)) return;
                if (label.InvokeRequired)
                {
                    // BeginInvoke queues the update without waiting. A worker thread is never
                    // blocked on the UI thread here, unlike the Invoke in SetLUnit.
                    label.BeginInvoke(new MethodInvoker(() =>
                    {
                        // Disposal is checked again because the label can be disposed between
                        // queuing the update and the UI thread running it.
                        if (!label.IsDisposed)
                        {
                            label.Text = text;
                            if (color.HasValue)
                            {
                                label.ForeColor = color.Value;
                            }
                        }
                    }));
                }
                else
                {
                    if (!label.IsDisposed)
                    {
                        label.Text = text;
                        if (color.HasValue)
                            label.ForeColor = color.Value;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Same pattern as SetLabelText, for a Sunny.UI UITextBox: it returns early once the box is
        /// disposed or cts is cancelled, and a null color leaves ForeColor unchanged.
        /// </summary>
        private void SetUITextBox(Sunny.UI.UITextBox textbox, string text, System.Nullable<Color> color = null)
        {
            try
            {
                // A null cts counts as not cancelled, so updates still go through before cts is
                // created.
                if (textbox.IsDisposed || (cts?.IsCancellationRequested ?? false)) return;
                if (textbox.InvokeRequired)
                {
                    // The update is queued asynchronously and checks for disposal again when it
                    // runs. An ObjectDisposedException from a control that went away in between is
                    // swallowed.
                    textbox.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!textbox.IsDisposed)
                        {
                            textbox.Text = text;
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
                        if (color.HasValue)
                            textbox.ForeColor = color.Value;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
