namespace SLC1_N
{
    partial class Form_SaomaSet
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
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_Port1 = new System.Windows.Forms.ComboBox();
            this.cb_Port2 = new System.Windows.Forms.ComboBox();
            this.cb_Port3 = new System.Windows.Forms.ComboBox();
            this.cb_Port4 = new System.Windows.Forms.ComboBox();
            this.cb_Baud1 = new System.Windows.Forms.ComboBox();
            this.cb_Baud2 = new System.Windows.Forms.ComboBox();
            this.cb_Baud3 = new System.Windows.Forms.ComboBox();
            this.cb_Baud4 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chk_SerialSaoma = new System.Windows.Forms.CheckBox();
            this.bt_Open = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.lb_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "CH1扫码枪";
            // 
            // cb_Port1
            // 
            this.cb_Port1.Location = new System.Drawing.Point(120, 60);
            this.cb_Port1.Name = "cb_Port1";
            this.cb_Port1.Size = new System.Drawing.Size(120, 24);
            this.cb_Port1.TabIndex = 1;
            // 
            // cb_Baud1
            // 
            this.cb_Baud1.Items.AddRange(new object[] { "9600", "115200" });
            this.cb_Baud1.Location = new System.Drawing.Point(260, 60);
            this.cb_Baud1.Name = "cb_Baud1";
            this.cb_Baud1.Size = new System.Drawing.Size(120, 24);
            this.cb_Baud1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "CH2扫码枪";
            // 
            // cb_Port2
            // 
            this.cb_Port2.Location = new System.Drawing.Point(120, 100);
            this.cb_Port2.Name = "cb_Port2";
            this.cb_Port2.Size = new System.Drawing.Size(120, 24);
            this.cb_Port2.TabIndex = 4;
            // 
            // cb_Baud2
            // 
            this.cb_Baud2.Items.AddRange(new object[] { "9600", "115200" });
            this.cb_Baud2.Location = new System.Drawing.Point(260, 100);
            this.cb_Baud2.Name = "cb_Baud2";
            this.cb_Baud2.Size = new System.Drawing.Size(120, 24);
            this.cb_Baud2.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "CH3扫码枪";
            // 
            // cb_Port3
            // 
            this.cb_Port3.Location = new System.Drawing.Point(120, 140);
            this.cb_Port3.Name = "cb_Port3";
            this.cb_Port3.Size = new System.Drawing.Size(120, 24);
            this.cb_Port3.TabIndex = 7;
            // 
            // cb_Baud3
            // 
            this.cb_Baud3.Items.AddRange(new object[] { "9600", "115200" });
            this.cb_Baud3.Location = new System.Drawing.Point(260, 140);
            this.cb_Baud3.Name = "cb_Baud3";
            this.cb_Baud3.Size = new System.Drawing.Size(120, 24);
            this.cb_Baud3.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "CH4扫码枪";
            // 
            // cb_Port4
            // 
            this.cb_Port4.Location = new System.Drawing.Point(120, 180);
            this.cb_Port4.Name = "cb_Port4";
            this.cb_Port4.Size = new System.Drawing.Size(120, 24);
            this.cb_Port4.TabIndex = 10;
            // 
            // cb_Baud4
            // 
            this.cb_Baud4.Items.AddRange(new object[] { "9600", "115200" });
            this.cb_Baud4.Location = new System.Drawing.Point(260, 180);
            this.cb_Baud4.Name = "cb_Baud4";
            this.cb_Baud4.Size = new System.Drawing.Size(120, 24);
            this.cb_Baud4.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(120, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "串口";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(260, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 13;
            this.label6.Text = "波特率";
            // 
            // chk_SerialSaoma
            // 
            this.chk_SerialSaoma.AutoSize = true;
            this.chk_SerialSaoma.Location = new System.Drawing.Point(120, 220);
            this.chk_SerialSaoma.Name = "chk_SerialSaoma";
            this.chk_SerialSaoma.Size = new System.Drawing.Size(138, 20);
            this.chk_SerialSaoma.TabIndex = 14;
            this.chk_SerialSaoma.Text = "启用串口扫码枪";
            this.chk_SerialSaoma.UseVisualStyleBackColor = true;
            // 
            // bt_Open
            // 
            this.bt_Open.Location = new System.Drawing.Point(80, 256);
            this.bt_Open.Name = "bt_Open";
            this.bt_Open.Size = new System.Drawing.Size(120, 45);
            this.bt_Open.TabIndex = 15;
            this.bt_Open.Text = "打开";
            this.bt_Open.UseVisualStyleBackColor = true;
            this.bt_Open.Click += new System.EventHandler(this.bt_Open_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.Location = new System.Drawing.Point(230, 256);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(120, 45);
            this.bt_Close.TabIndex = 16;
            this.bt_Close.Text = "关闭";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // lb_Status
            // 
            this.lb_Status.Location = new System.Drawing.Point(24, 316);
            this.lb_Status.Name = "lb_Status";
            this.lb_Status.Size = new System.Drawing.Size(400, 90);
            this.lb_Status.TabIndex = 17;
            // 
            // Form_SaomaSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 420);
            this.Controls.Add(this.lb_Status);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Open);
            this.Controls.Add(this.chk_SerialSaoma);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cb_Baud4);
            this.Controls.Add(this.cb_Port4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_Baud3);
            this.Controls.Add(this.cb_Port3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_Baud2);
            this.Controls.Add(this.cb_Port2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_Baud1);
            this.Controls.Add(this.cb_Port1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Name = "Form_SaomaSet";
            this.Text = "扫码器设置";
            this.Load += new System.EventHandler(this.Form_SaomaSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cb_Port1;
        private System.Windows.Forms.ComboBox cb_Port2;
        private System.Windows.Forms.ComboBox cb_Port3;
        private System.Windows.Forms.ComboBox cb_Port4;
        private System.Windows.Forms.ComboBox cb_Baud1;
        private System.Windows.Forms.ComboBox cb_Baud2;
        private System.Windows.Forms.ComboBox cb_Baud3;
        private System.Windows.Forms.ComboBox cb_Baud4;
        private System.Windows.Forms.CheckBox chk_SerialSaoma;
        private System.Windows.Forms.Button bt_Open;
        private System.Windows.Forms.Button bt_Close;
        private System.Windows.Forms.Label lb_Status;
    }
}
