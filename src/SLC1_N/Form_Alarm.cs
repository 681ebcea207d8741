/*
 * Shows a PLC alarm text in a top-most fixed dialog; callers set the text with SetAlarmMessage,
 * and the acknowledge button closes the form.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_Alarm : Form
    {
        public Form_Alarm()
        {
            InitializeComponent();
        }

        private void Form_Alarm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 设置警报
        /// </summary>
        /// <param name="message"></param>
        public void SetAlarmMessage(string message)
        {
            this.lb_alarmmsg.Text = message;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
