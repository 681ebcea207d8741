namespace SLC1_N
{
    partial class Warning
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
            this.lst_Warning = new System.Windows.Forms.ListBox();
            this.bt_Refresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lst_Warning
            // 
            this.lst_Warning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lst_Warning.HorizontalScrollbar = true;
            this.lst_Warning.IntegralHeight = false;
            this.lst_Warning.Location = new System.Drawing.Point(12, 12);
            this.lst_Warning.Name = "lst_Warning";
            this.lst_Warning.Size = new System.Drawing.Size(776, 370);
            this.lst_Warning.TabIndex = 0;
            // 
            // bt_Refresh
            // 
            this.bt_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Refresh.Location = new System.Drawing.Point(668, 392);
            this.bt_Refresh.Name = "bt_Refresh";
            this.bt_Refresh.Size = new System.Drawing.Size(120, 45);
            this.bt_Refresh.TabIndex = 1;
            this.bt_Refresh.Text = "刷新";
            this.bt_Refresh.UseVisualStyleBackColor = true;
            this.bt_Refresh.Click += new System.EventHandler(this.bt_Refresh_Click);
            // 
            // Warning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.bt_Refresh);
            this.Controls.Add(this.lst_Warning);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.Name = "Warning";
            this.Text = "报警记录";
            this.Load += new System.EventHandler(this.Warning_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox lst_Warning;
        private System.Windows.Forms.Button bt_Refresh;
    }
}
