/*
 * Declares the per-channel state values, start through standby, that the
 * ch1workstation..ch4workstation fields hold. It also declares two small value pairs, a bool
 * result with a text payload and a start/stop time pair, and the delegates used for MES callbacks
 * and signalling.
 */
using System;
//******************************MES**********************************/
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        public enum yiqi
        {
            start,
            rst,
            prepare,
            test,
            finish,
            writedate,
            standby
        }
        #region 定义结构体
        public struct RtValue
        {
            public bool result { get; set; }
            public string data { get; set; }
            public RtValue(bool Result, string Data)
            {
                this.result = Result;
                this.data = Data;
            }

        }
        public struct TestTime
        {
            public string startTime { get; set; }
            public string stopTime { get; set; }
            public TestTime(string startTime, string stopTime)
            {
                this.startTime = startTime;
                this.stopTime = stopTime;
            }
        }
        #endregion 

        #region 声明MES中心接口
        /// <summary>
        /// Cdecl matches the convention MesInit is imported with, so the native library can call
        /// back with a text buffer and receive an integer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate Int32 MESBackFunc(StringBuilder data);
        #endregion

        public delegate void MySignalHandler(int msg, bool mode);
    }
}
