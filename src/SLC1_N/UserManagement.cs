/*
 * Sets the log-in password of a role. It is stored under "Password_" + role in config.json, where
 * Form_LogOn reads it; the new password must be typed twice alike.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class UserManagement : Form
    {
        public UserManagement()
        {
            InitializeComponent();
            cb_Role.SelectedIndex = 0;
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (tb_NewPassword.Text != tb_Confirm.Text)
            {
                MessageBox.Show("两次输入的密码不一致");
                return;
            }
            JsonConfig jsonConfig = new JsonConfig("config.json");
            jsonConfig.SetValue("Password_" + cb_Role.Text, tb_NewPassword.Text);
            MessageBox.Show("保存成功");
        }
    }
}
