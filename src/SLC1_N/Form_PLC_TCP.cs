/*
 * Edits the address and port of the PLC client at Form1.f1.HCPLC_client. It reconnects with the
 * typed values and keeps them on the client and in config.json only when that connection succeeds.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_PLC_TCP : Form
    {
        public Form_PLC_TCP()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Shows the client's current settings, and Connect starts disabled while a link is already
        /// open.
        /// </summary>
        private void Form_PLC_TCP_Load(object sender, EventArgs e)
        {
            tb_PLC_IP.Text = Form1.f1.HCPLC_client.IPAddress;
            tb_PLC_Port.Text = Form1.f1.HCPLC_client.Port.ToString();
            if (Form1.f1.HCPLC_client.Connected) bt_PLC_Connect.Enabled = false;
        }

        private void bt_PLC_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                // Any open link is dropped first, so a failed attempt leaves the client
                // disconnected. An empty or non-numeric port makes Convert.ToInt32 throw, and the
                // catch shows that message.
                if (Form1.f1.HCPLC_client.Connected) Form1.f1.HCPLC_client.Disconnect();
                Form1.f1.HCPLC_client.Connect(tb_PLC_IP.Text, Convert.ToInt32(tb_PLC_Port.Text));
               
                if (Form1.f1.HCPLC_client.Connected)
                {
                    // The settings are stored only after Connected is true, so a failed attempt
                    // keeps the previous values.
                    Form1.f1.HCPLC_client.IPAddress = tb_PLC_IP.Text;
                    Form1.f1.HCPLC_client.Port = Convert.ToInt32(tb_PLC_Port.Text);
                    JsonConfig jsonConfig = new JsonConfig("config.json");
                    jsonConfig.SetValue("PLC_IP", tb_PLC_IP.Text);
                    jsonConfig.SetValue("PLC_Port", Convert.ToInt32(tb_PLC_Port.Text));
                    bt_PLC_Connect.Enabled = false;
                    MessageBox.Show("连接成功！");
                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        private void bt_PLC_disconnect_Click(object sender, EventArgs e)
        {
            if (Form1.f1.HCPLC_client.Connected) Form1.f1.HCPLC_client.Disconnect();
            bt_PLC_Connect.Enabled = true;
        }
    }
}
