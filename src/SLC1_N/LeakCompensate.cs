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
            if (CH1LeakCompe.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH1LeakCompe.Text));
                // Step2：转换字节的排列顺序
                string CH1 = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string CH2 = CH1.Substring(4, 4) + CH1.Substring(0, 4);
                // The hex is appended with no space, so 1.0 gives "01 10 04 3E 00 02 0400003F80".
                // The CH2 block uses the same layout with a first byte of 02.
                string CMD = "01 10 04 3E 00 02 04" + CH2;
            }
            if (CH2LeakCompe.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH2LeakCompe.Text));
                // Step2：转换字节的排列顺序
                string CH1 = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string CH2 = CH1.Substring(4, 4) + CH1.Substring(0, 4);
                string CMD = "02 10 04 3E 00 02 04" + CH2;
            }
            SetLeakCompen();
        }
        //设置漏气补偿
        private void SetLeakCompen()
        {
        }

        private void Compensation_Click(object sender, EventArgs e)
        {
            if (CH1PreCompensation.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH1PreCompensation.Text));
                // Step2：转换字节的排列顺序
                string CH1 = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string CH2 = CH1.Substring(4, 4) + CH1.Substring(0, 4);
                // Same encoding as the leak coefficients, with 04 05 in place of 04 3E.
                string CMD = "01 10 04 05 00 02 04" + CH2;
            }
            if (CH2PreCompensation.Text.Length > 0)
            {
                // Step1：将数值实参的值转换为字节数组
                byte[] floatBytes = BitConverter.GetBytes(Convert.ToSingle(CH2PreCompensation.Text));
                // Step2：转换字节的排列顺序
                string CH1 = BitConverter.ToString(floatBytes.Reverse().ToArray()).Replace("-", "");
                // Step3：调换16位合成二进制数据的顺序
                string CH2 = CH1.Substring(4, 4) + CH1.Substring(0, 4);
                string CMD = "02 10 04 05 00 02 04" + CH2;
            }
            SetPressCompen();
        }

        //设置压力补偿
        private void SetPressCompen()
        {
        }
    }
}
