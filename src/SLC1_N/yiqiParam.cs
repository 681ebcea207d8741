/*
 * Holds one channel's instrument settings for one pressure mode, and GetArray packs them into 23
 * register values. First come four times in tenths of a second and three delays, then each limit
 * and the volume as a 32-bit float in two 16-bit words, then the two unit codes. opmode is not
 * sent.
 */
using System;
using System.Collections.Generic;

namespace SLC1_N
{
    /// <summary>
    /// 一个通道一种压力模式（正压 P / 负压 N）的仪器测试参数
    /// </summary>
    public class yiqiParam
    {
        // 时间以秒计（可有一位小数），容积和上下限是仪器的浮点数
        public double fulltime, balantime, testtime1, exhausttime, evolume;
        public double fptoplimit, fplowlimit, balanpremax, balanpremin, leaktoplimit, leaklowlimit;
        public int delaytime1, delaytime2, relievedelay, punit, lunit;
        public bool opmode;

        /// <summary>
        /// 从地址 1006 起写入仪器的 23 个寄存器，排列与 Electricity.BtnUpload_Click 相同
        /// </summary>
        public int[] GetArray()
        {
            List<int> values = new List<int> { Convert.ToInt32(fulltime * 10), Convert.ToInt32(balantime * 10), Convert.ToInt32(testtime1 * 10), Convert.ToInt32(exhausttime * 10), relievedelay, delaytime1, delaytime2 };
            // foreach narrows each double to float. The first ToUInt16 takes bytes 0 and 1, which
            // is the low half of the float on a little-endian machine, so that half is sent first.
            foreach (float value in new double[] { fptoplimit, fplowlimit, balanpremax, balanpremin, leaktoplimit, leaklowlimit, evolume })
            {
                byte[] data = BitConverter.GetBytes(value);
                values.Add(BitConverter.ToUInt16(data, 0));
                values.Add(BitConverter.ToUInt16(data, 2));
            }
            values.Add(punit);
            values.Add(lunit);
            return values.ToArray();
        }
    }
}
