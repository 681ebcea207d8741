/*
 * Turns the numbers typed for each channel into hex register write command strings. Save_Click
 * handles the leak coefficients and Compensation_Click the pressure ones. Each channel is encoded
 * only when its box is not empty; the handler then calls SetLeakCompen or SetPressCompen.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SLC1_N
{
    public partial class LeakCompensate : Form
    {
        public LeakCompensate()
        {
            InitializeComponent(); // 必须先调用这个！否则控件未初始化
        }

        private void LeakCompensate_Load(object sender, EventArgs e)
        {

        }

        private void Save_Click(object sender, EventArgs e)
        {
            List<string> commands = new List<string>();
            if (CH1LeakCompe.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH1LeakCompe.Text));
                // Step2：转换字节的排列顺序
                string floatHex = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string registerHex = floatHex.Substring(4, 4) + floatHex.Substring(0, 4);
                // The hex is appended with no space, so 1.0 gives "01 10 04 3E 00 02 0400003F80".
                // The CH2 block uses the same layout with a first byte of 02.
                string CMD = "01 10 04 3E 00 02 04" + registerHex;
                commands.Add(CMD);
            }
            if (CH2LeakCompe.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH2LeakCompe.Text));
                // Step2：转换字节的排列顺序
                string floatHex = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string registerHex = floatHex.Substring(4, 4) + floatHex.Substring(0, 4);
                string CMD = "02 10 04 3E 00 02 04" + registerHex;
                commands.Add(CMD);
            }
            SetLeakCompen(commands);
        }
        //设置漏气补偿
        private void SetLeakCompen(List<string> commands)
        {
            commands.ForEach(SendCommand);
        }

        private void Compensation_Click(object sender, EventArgs e)
        {
            List<string> commands = new List<string>();
            if (CH1PreCompensation.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH1PreCompensation.Text));
                // Step2：转换字节的排列顺序
                string floatHex = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string registerHex = floatHex.Substring(4, 4) + floatHex.Substring(0, 4);
                // Same encoding as the leak coefficients, with 04 05 in place of 04 3E.
                string CMD = "01 10 04 05 00 02 04" + registerHex;
                commands.Add(CMD);
            }
            if (CH2PreCompensation.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH2PreCompensation.Text));
                // Step2：转换字节的排列顺序
                string floatHex = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string registerHex = floatHex.Substring(4, 4) + floatHex.Substring(0, 4);
                string CMD = "02 10 04 05 00 02 04" + registerHex;
                commands.Add(CMD);
            }
            SetPressCompen(commands);
        }

        //设置压力补偿
        private void SetPressCompen(List<string> commands)
        {
            commands.ForEach(SendCommand);
        }

        // 命令 "站号 10 地址 00 02 04" + 两个寄存器（低字在前），写到站号（01/02）对应通道的仪器
        private void SendCommand(string command)
        {
            string hex = command.Replace(" ", "");
            int address = Convert.ToInt32(hex.Substring(4, 4), 16);
            int[] values = { Convert.ToInt32(hex.Substring(14, 4), 16), Convert.ToInt32(hex.Substring(18, 4), 16) };
            (hex.Substring(0, 2) == "01" ? Form1.f1.LL28CH1client : Form1.f1.LL28CH2client).writeRegisters(address, values);
        }
    }
}
