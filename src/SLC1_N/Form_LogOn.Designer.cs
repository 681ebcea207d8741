namespace SLC1_N
{
    partial class Form_LogOn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_Role = new System.Windows.Forms.ComboBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.bt_LogOn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "密码：";
            // 
            // cb_Role
            // 
            this.cb_Role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Role.Items.AddRange(new object[] { "操作员", "工程师", "管理员", "厂商" });
            this.cb_Role.Location = new System.Drawing.Point(110, 40);
            this.cb_Role.Name = "cb_Role";
            this.cb_Role.Size = new System.Drawing.Size(180, 24);
            this.cb_Role.TabIndex = 2;
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(110, 88);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(180, 26);
            this.tb_Password.TabIndex = 3;
            // 
            // bt_LogOn
            // 
            this.bt_LogOn.Location = new System.Drawing.Point(124, 140);
            this.bt_LogOn.Name = "bt_LogOn";
            this.bt_LogOn.Size = new System.Drawing.Size(120, 45);
            this.bt_LogOn.TabIndex = 4;
            this.bt_LogOn.Text = "登录";
            this.bt_LogOn.UseVisualStyleBackColor = true;
            this.bt_LogOn.Click += new System.EventHandler(this.bt_LogOn_Click);
            // 
            // Form_LogOn
            // 
            this.AcceptButton = this.bt_LogOn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 220);
            this.Controls.Add(this.bt_LogOn);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.cb_Role);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Name = "Form_LogOn";
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_Role;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Button bt_LogOn;
    }
}
