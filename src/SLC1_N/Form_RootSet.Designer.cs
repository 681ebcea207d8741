namespace SLC1_N
{
    partial class Form_RootSet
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
            this.chk_CH1AutoConnect = new System.Windows.Forms.CheckBox();
            this.chk_CH2AutoConnect = new System.Windows.Forms.CheckBox();
            this.chk_CH3AutoConnect = new System.Windows.Forms.CheckBox();
            this.chk_CH4AutoConnect = new System.Windows.Forms.CheckBox();
            this.chk_TCPSaoma = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chk_CH1AutoConnect
            // 
            this.chk_CH1AutoConnect.AutoSize = true;
            this.chk_CH1AutoConnect.Location = new System.Drawing.Point(40, 30);
            this.chk_CH1AutoConnect.Name = "chk_CH1AutoConnect";
            this.chk_CH1AutoConnect.Size = new System.Drawing.Size(146, 20);
            this.chk_CH1AutoConnect.TabIndex = 0;
            this.chk_CH1AutoConnect.Text = "CH1仪器自动重连";
            this.chk_CH1AutoConnect.UseVisualStyleBackColor = true;
            // 
            // chk_CH2AutoConnect
            // 
            this.chk_CH2AutoConnect.AutoSize = true;
            this.chk_CH2AutoConnect.Location = new System.Drawing.Point(40, 64);
            this.chk_CH2AutoConnect.Name = "chk_CH2AutoConnect";
            this.chk_CH2AutoConnect.Size = new System.Drawing.Size(146, 20);
            this.chk_CH2AutoConnect.TabIndex = 1;
            this.chk_CH2AutoConnect.Text = "CH2仪器自动重连";
            this.chk_CH2AutoConnect.UseVisualStyleBackColor = true;
            // 
            // chk_CH3AutoConnect
            // 
            this.chk_CH3AutoConnect.AutoSize = true;
            this.chk_CH3AutoConnect.Location = new System.Drawing.Point(40, 98);
            this.chk_CH3AutoConnect.Name = "chk_CH3AutoConnect";
            this.chk_CH3AutoConnect.Size = new System.Drawing.Size(146, 20);
            this.chk_CH3AutoConnect.TabIndex = 2;
            this.chk_CH3AutoConnect.Text = "CH3仪器自动重连";
            this.chk_CH3AutoConnect.UseVisualStyleBackColor = true;
            // 
            // chk_CH4AutoConnect
            // 
            this.chk_CH4AutoConnect.AutoSize = true;
            this.chk_CH4AutoConnect.Location = new System.Drawing.Point(40, 132);
            this.chk_CH4AutoConnect.Name = "chk_CH4AutoConnect";
            this.chk_CH4AutoConnect.Size = new System.Drawing.Size(146, 20);
            this.chk_CH4AutoConnect.TabIndex = 3;
            this.chk_CH4AutoConnect.Text = "CH4仪器自动重连";
            this.chk_CH4AutoConnect.UseVisualStyleBackColor = true;
            // 
            // chk_TCPSaoma
            // 
            this.chk_TCPSaoma.AutoSize = true;
            this.chk_TCPSaoma.Location = new System.Drawing.Point(40, 176);
            this.chk_TCPSaoma.Name = "chk_TCPSaoma";
            this.chk_TCPSaoma.Size = new System.Drawing.Size(130, 20);
            this.chk_TCPSaoma.TabIndex = 4;
            this.chk_TCPSaoma.Text = "启用TCP扫码枪";
            this.chk_TCPSaoma.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "（TCP扫码枪下次启动时生效）";
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(110, 240);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(120, 45);
            this.bt_Save.TabIndex = 6;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // Form_RootSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 310);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chk_TCPSaoma);
            this.Controls.Add(this.chk_CH4AutoConnect);
            this.Controls.Add(this.chk_CH3AutoConnect);
            this.Controls.Add(this.chk_CH2AutoConnect);
            this.Controls.Add(this.chk_CH1AutoConnect);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Name = "Form_RootSet";
            this.Text = "厂商配置";
            this.Load += new System.EventHandler(this.Form_RootSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chk_CH1AutoConnect;
        private System.Windows.Forms.CheckBox chk_CH2AutoConnect;
        private System.Windows.Forms.CheckBox chk_CH3AutoConnect;
        private System.Windows.Forms.CheckBox chk_CH4AutoConnect;
        private System.Windows.Forms.CheckBox chk_TCPSaoma;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_Save;
    }
}
