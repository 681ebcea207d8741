/*
 * Collects, for one channel, one line from Form1.f1.GetRecordLine per AddRecord call, built from
 * the Code set at that moment. Reset empties the list and blanks Code. With no records,
 * GetRecordList returns an empty string.
 */
using System;
using System.Collections.Generic;

namespace SLC1_N
{
    /// <summary>
    /// 一个通道当前条码的测试记录（连续测试时有多条），检测完毕后写入 TXT
    /// </summary>
    public class TestRecord
    {
        private readonly int CH;
        private readonly List<string> records = new List<string>();

        public string Code { get; set; }

        public TestRecord(int ch)
        {
            CH = ch;
        }

        public void Reset()
        {
            records.Clear();
            Code = "";
        }

        /// <summary>记下刚完成的一次测试</summary>
        public void AddRecord()
        {
            records.Add(Form1.f1.GetRecordLine(CH, Code));
        }

        /// <summary>交给 AddTxT 的文本，一次测试一行</summary>
        public string GetRecordList()
        {
            return string.Join(Environment.NewLine, records);
        }
    }
}
