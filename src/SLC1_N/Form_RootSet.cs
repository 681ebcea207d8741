/*
 * Vendor switches that nothing else sets: per-channel tester auto-reconnect, applied to Form1.f1 at
 * once, and the TCP scanners, which are only started by TCPSaoma_Init at the next start.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_RootSet : Form
    {
        public Form_RootSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A key missing from config.json falls back to a default: auto-reconnect on for every
        /// channel and the TCP scanner off. A fresh config therefore shows all four channel boxes
        /// checked.
        /// </summary>
        private void Form_RootSet_Load(object sender, EventArgs e)
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            chk_CH1AutoConnect.Checked = jsonConfig.GetValue<bool>("ch1AutoConnect", true);
            chk_CH2AutoConnect.Checked = jsonConfig.GetValue<bool>("ch2AutoConnect", true);
            chk_CH3AutoConnect.Checked = jsonConfig.GetValue<bool>("ch3AutoConnect", true);
            chk_CH4AutoConnect.Checked = jsonConfig.GetValue<bool>("ch4AutoConnect", true);
            chk_TCPSaoma.Checked = jsonConfig.GetValue<bool>("TCPSaoma_Enabled", false);
        }

        /// <summary>
        /// Each click writes all five keys, whether or not they changed. Only the four
        /// auto-reconnect flags are copied onto Form1.f1; the TCP scanner flag is only saved.
        /// Closing the window without clicking Save discards any changes.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            jsonConfig.SetValue("ch1AutoConnect", chk_CH1AutoConnect.Checked);
            jsonConfig.SetValue("ch2AutoConnect", chk_CH2AutoConnect.Checked);
            jsonConfig.SetValue("ch3AutoConnect", chk_CH3AutoConnect.Checked);
            jsonConfig.SetValue("ch4AutoConnect", chk_CH4AutoConnect.Checked);
            jsonConfig.SetValue("TCPSaoma_Enabled", chk_TCPSaoma.Checked);
            Form1.f1.ch1AutoConnect = chk_CH1AutoConnect.Checked;
            Form1.f1.ch2AutoConnect = chk_CH2AutoConnect.Checked;
            Form1.f1.ch3AutoConnect = chk_CH3AutoConnect.Checked;
            Form1.f1.ch4AutoConnect = chk_CH4AutoConnect.Checked;
            Close();
        }
    }
}
