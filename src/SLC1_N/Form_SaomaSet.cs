/*
 * Port name and baud rate of the four serial scanners Form1.f1.SerialPort_CH1Saoma..CH4Saoma and
 * the switch serialport_saoma_Enabled. 打开 saves all to config.json, applies them to the ports and,
 * when the switch is on, opens each closed port on its own, so one failing port does not stop the
 * others; 关闭 closes the open ports.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_SaomaSet : Form
    {
        private readonly ComboBox[] cbPorts;
        private readonly ComboBox[] cbBauds;

        /// <param name="mode">the menu opens it with "SerialPort": the four serial scanners</param>
        public Form_SaomaSet(string mode)
        {
            InitializeComponent();
            cbPorts = new[] { cb_Port1, cb_Port2, cb_Port3, cb_Port4 };
            cbBauds = new[] { cb_Baud1, cb_Baud2, cb_Baud3, cb_Baud4 };
        }

        private static SerialPort[] Ports()
        {
            return new[] { Form1.f1.SerialPort_CH1Saoma, Form1.f1.SerialPort_CH2Saoma, Form1.f1.SerialPort_CH3Saoma, Form1.f1.SerialPort_CH4Saoma };
        }

        private void Form_SaomaSet_Load(object sender, EventArgs e)
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            string[] names = SerialPort.GetPortNames();
            for (int i = 0; i < 4; i++)
            {
                cbPorts[i].Items.AddRange(names);
                cbPorts[i].Text = jsonConfig.GetValue<string>("Saoma_PortName" + (i + 1), "COM" + (i + 1));
                cbBauds[i].Text = jsonConfig.GetValue<int>("Saoma_BaudRate" + (i + 1), 9600).ToString();
            }
            chk_SerialSaoma.Checked = jsonConfig.GetValue<bool>("SerialSaoma_Enabled", false);
        }

        private void bt_Open_Click(object sender, EventArgs e)
        {
            int[] bauds = new int[4];
            for (int i = 0; i < 4; i++)
            {
                if (!int.TryParse(cbBauds[i].Text, out bauds[i]) || bauds[i] <= 0)
                {
                    lb_Status.Text = $"CH{i + 1}波特率错误";
                    return;
                }
            }
            JsonConfig jsonConfig = new JsonConfig("config.json");
            jsonConfig.SetValue("SerialSaoma_Enabled", chk_SerialSaoma.Checked);
            Form1.f1.serialport_saoma_Enabled = chk_SerialSaoma.Checked;
            SerialPort[] ports = Ports();
            string status = "";
            for (int i = 0; i < 4; i++)
            {
                jsonConfig.SetValue("Saoma_PortName" + (i + 1), cbPorts[i].Text);
                jsonConfig.SetValue("Saoma_BaudRate" + (i + 1), bauds[i]);
                try
                {
                    // An open port cannot be renamed: it is closed first and reopened below.
                    if (ports[i].IsOpen && ports[i].PortName != cbPorts[i].Text) ports[i].Close();
                    if (!ports[i].IsOpen) ports[i].PortName = cbPorts[i].Text;
                    ports[i].BaudRate = bauds[i];
                    if (chk_SerialSaoma.Checked && !ports[i].IsOpen) ports[i].Open();
                    status += $"CH{i + 1}：{(ports[i].IsOpen ? "已打开" : "未打开")}\r\n";
                }
                catch (Exception ex)
                {
                    status += $"CH{i + 1}：{ex.Message}\r\n";
                }
            }
            lb_Status.Text = status;
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            string status = "";
            SerialPort[] ports = Ports();
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    if (ports[i].IsOpen) ports[i].Close();
                    status += $"CH{i + 1}：已关闭\r\n";
                }
                catch (Exception ex)
                {
                    status += $"CH{i + 1}：{ex.Message}\r\n";
                }
            }
            lb_Status.Text = status;
        }
    }
}
