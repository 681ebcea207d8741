/*
 * Edits the MES check-in/out arguments (action name, tools) and the line that ruzhan/chuzhan send.
 * Saving writes them to config.json, copies them to Form1.f1 and closes.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_HQMESconfig : Form
    {
        public Form_HQMESconfig()
        {
            InitializeComponent();
        }

        private void Form_HQMESconfig_Load(object sender, EventArgs e)
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            tb_ActionName.Text = jsonConfig.GetValue<string>("MES_ActionName", "");
            tb_Tools.Text = jsonConfig.GetValue<string>("MES_Tools", "");
            tb_LINE.Text = jsonConfig.GetValue<string>("MES_LINE", "");
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            jsonConfig.SetValue("MES_ActionName", tb_ActionName.Text);
            jsonConfig.SetValue("MES_Tools", tb_Tools.Text);
            jsonConfig.SetValue("MES_LINE", tb_LINE.Text);
            Form1.f1.m_ActionName = tb_ActionName.Text;
            Form1.f1.m_Tools = tb_Tools.Text;
            Form1.m_LINE = tb_LINE.Text;
            Close();
        }
    }
}
