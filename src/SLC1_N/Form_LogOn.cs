/*
 * Logs in as one of the four roles. The typed password must equal the one UserManagement stored
 * under "Password_" + role in config.json; a role that was never given one has the empty password.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_LogOn : Form
    {
        public Form_LogOn()
        {
            InitializeComponent();
            cb_Role.SelectedIndex = 0;
        }

        private void bt_LogOn_Click(object sender, EventArgs e)
        {
            string role = cb_Role.Text;
            JsonConfig jsonConfig = new JsonConfig("config.json");
            if (tb_Password.Text != (jsonConfig.GetValue<string>("Password_" + role, "") ?? ""))
            {
                MessageBox.Show("密码错误");
                return;
            }
            // User first: lb_User's TextChanged handlers (code-length boxes, vendor auto-logout) read it.
            Form1.f1.User = role;
            Form1.f1.lb_User.Text = role;
            Close();
        }
    }
}
