namespace SLC1_N
{
    partial class Form_HQMESconfig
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
            this.tb_ActionName = new System.Windows.Forms.TextBox();
            this.tb_Tools = new System.Windows.Forms.TextBox();
            this.tb_LINE = new System.Windows.Forms.TextBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "ActionName：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tools：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(78, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "线别：";
            // 
            // tb_ActionName
            // 
            this.tb_ActionName.Location = new System.Drawing.Point(140, 40);
            this.tb_ActionName.Name = "tb_ActionName";
            this.tb_ActionName.Size = new System.Drawing.Size(220, 26);
            this.tb_ActionName.TabIndex = 3;
            // 
            // tb_Tools
            // 
            this.tb_Tools.Location = new System.Drawing.Point(140, 88);
            this.tb_Tools.Name = "tb_Tools";
            this.tb_Tools.Size = new System.Drawing.Size(220, 26);
            this.tb_Tools.TabIndex = 4;
            // 
            // tb_LINE
            // 
            this.tb_LINE.Location = new System.Drawing.Point(140, 136);
            this.tb_LINE.Name = "tb_LINE";
            this.tb_LINE.Size = new System.Drawing.Size(220, 26);
            this.tb_LINE.TabIndex = 5;
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(150, 190);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(120, 45);
            this.bt_Save.TabIndex = 6;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // Form_HQMESconfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 270);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.tb_LINE);
            this.Controls.Add(this.tb_Tools);
            this.Controls.Add(this.tb_ActionName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Name = "Form_HQMESconfig";
            this.Text = "MES设置";
            this.Load += new System.EventHandler(this.Form_HQMESconfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_ActionName;
        private System.Windows.Forms.TextBox tb_Tools;
        private System.Windows.Forms.TextBox tb_LINE;
        private System.Windows.Forms.Button bt_Save;
    }
}
