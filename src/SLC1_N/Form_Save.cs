/*
 * A dialog for the results folder and the file formats used for saving. On load it fills its
 * controls from config.json; when keys are missing it defaults to TXT on, Excel and CSV off and an
 * empty path. Applying writes the choices back to config.json and also copies them into the
 * filesave object reached through Form1.f1, then closes. It can also open a Warning window,
 * reusing one that is already open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SLC1_N
{
    public class Form_Save : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox chk_CSV;

        private System.Windows.Forms.Button bt_SaveSet;

        private System.Windows.Forms.Button bt_FilePath;

        private System.Windows.Forms.Label label35;

        private System.Windows.Forms.CheckBox chk_Excel;

        private System.Windows.Forms.TextBox tb_path;

        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;

        private System.Windows.Forms.Button bt_WarningShow;

        private System.Windows.Forms.CheckBox chk_TXT;

        private System.ComponentModel.IContainer components = null;

        public Form_Save()
        {
            InitializeComponent();
        }

        private void Save_Load(object sender, EventArgs e)
        {
            // The CSV box is disabled for any user other than "管理员"; InitializeComponent also
            // makes it invisible.
            if (Form1.f1.User != "管理员")
            {
                chk_CSV.Enabled = false;
            }
            JsonConfig jsonConfig = new JsonConfig("config.json");
            chk_TXT.Checked = jsonConfig.GetValue<bool>("TXT", true);
            chk_Excel.Checked = jsonConfig.GetValue<bool>("Excel", false);
            chk_CSV.Checked = jsonConfig.GetValue<bool>("CSV", false);
            tb_path.Text = jsonConfig.GetValue<string>("FilePath", "");
        }

        private void BtnPath_Click(object sender, EventArgs e)
        {
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_path.Text = FolderBrowserDialog1.SelectedPath;
            }
        }

        private void Use_Set_Click(object sender, EventArgs e)
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            // Each key has its own SetValue call, and the path is stored as typed, without
            // checking that the folder exists.
            jsonConfig.SetValue("TXT", chk_TXT.Checked);
            jsonConfig.SetValue("Excel", chk_Excel.Checked);
            jsonConfig.SetValue("CSV", chk_CSV.Checked);
            jsonConfig.SetValue("FilePath", tb_path.Text);
            Form1.f1.filesave.TXT = chk_TXT.Checked;
            Form1.f1.filesave.Excel = chk_Excel.Checked;
            Form1.f1.filesave.CSV = chk_CSV.Checked;
            Form1.f1.filesave.Path = tb_path.Text;
            Close();
        }

        public void OpenForm(Form frm)
        {
            if (frm == null)
                return;
            foreach (Form openForm in Application.OpenForms)
            {
                // Forms are matched by Name rather than by instance. If any open form shares frm's
                // Name, that form is brought forward and the new, unused instance is disposed.
                if (openForm.Name == frm.Name)
                {
                    openForm.Activate();
                    openForm.Show();
                    frm.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
            }
            // With no match, the new form is centred and shown modeless, so this dialog stays
            // usable.
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void Warning_Click(object sender, EventArgs e)
        {
            Warning form = new Warning();
            OpenForm(form);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// chk_CSV starts checked and hidden here, but Save_Load then overwrites every checkbox
        /// state from config.json.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Save));
            this.chk_CSV = new System.Windows.Forms.CheckBox();
            this.bt_SaveSet = new System.Windows.Forms.Button();
            this.bt_FilePath = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.chk_Excel = new System.Windows.Forms.CheckBox();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.bt_WarningShow = new System.Windows.Forms.Button();
            this.chk_TXT = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            chk_CSV.AutoSize = true;
            chk_CSV.Checked = true;
            chk_CSV.CheckState = System.Windows.Forms.CheckState.Checked;
            chk_CSV.Font = new System.Drawing.Font("宋体", 11f);
            chk_CSV.Location = new System.Drawing.Point(116, 179);
            chk_CSV.Name = "chk_CSV";
            chk_CSV.Size = new System.Drawing.Size(95, 19);
            chk_CSV.TabIndex = 120;
            chk_CSV.Text = "导出到csv";
            chk_CSV.UseVisualStyleBackColor = true;
            chk_CSV.Visible = false;
            bt_SaveSet.Location = new System.Drawing.Point(137, 271);
            bt_SaveSet.Margin = new System.Windows.Forms.Padding(5);
            bt_SaveSet.Name = "bt_SaveSet";
            bt_SaveSet.Size = new System.Drawing.Size(151, 53);
            bt_SaveSet.TabIndex = 118;
            bt_SaveSet.Text = "应用设置";
            bt_SaveSet.UseVisualStyleBackColor = true;
            bt_SaveSet.Click += new System.EventHandler(Use_Set_Click);
            bt_FilePath.Location = new System.Drawing.Point(137, 65);
            bt_FilePath.Margin = new System.Windows.Forms.Padding(5);
            bt_FilePath.Name = "bt_FilePath";
            bt_FilePath.Size = new System.Drawing.Size(151, 53);
            bt_FilePath.TabIndex = 111;
            bt_FilePath.Text = "选择文件夹";
            bt_FilePath.UseVisualStyleBackColor = true;
            bt_FilePath.Click += new System.EventHandler(BtnPath_Click);
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(17, 8);
            label35.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(87, 16);
            label35.TabIndex = 116;
            label35.Text = "文件夹路径";
            chk_Excel.AutoSize = true;
            chk_Excel.Font = new System.Drawing.Font("宋体", 12f);
            chk_Excel.Location = new System.Drawing.Point(116, 148);
            chk_Excel.Margin = new System.Windows.Forms.Padding(5);
            chk_Excel.Name = "chk_Excel";
            chk_Excel.Size = new System.Drawing.Size(114, 20);
            chk_Excel.TabIndex = 113;
            chk_Excel.Text = "导出到Excel";
            chk_Excel.UseVisualStyleBackColor = true;
            tb_path.Location = new System.Drawing.Point(20, 29);
            tb_path.Margin = new System.Windows.Forms.Padding(5);
            tb_path.Name = "tb_path";
            tb_path.Size = new System.Drawing.Size(384, 26);
            tb_path.TabIndex = 110;
            bt_WarningShow.Location = new System.Drawing.Point(137, 334);
            bt_WarningShow.Margin = new System.Windows.Forms.Padding(5);
            bt_WarningShow.Name = "bt_WarningShow";
            bt_WarningShow.Size = new System.Drawing.Size(151, 53);
            bt_WarningShow.TabIndex = 121;
            bt_WarningShow.Text = "报警记录查看";
            bt_WarningShow.UseVisualStyleBackColor = true;
            bt_WarningShow.Click += new System.EventHandler(Warning_Click);
            chk_TXT.AutoSize = true;
            chk_TXT.Font = new System.Drawing.Font("宋体", 11f);
            chk_TXT.Location = new System.Drawing.Point(116, 207);
            chk_TXT.Name = "chk_TXT";
            chk_TXT.Size = new System.Drawing.Size(95, 19);
            chk_TXT.TabIndex = 124;
            chk_TXT.Text = "导出到txt";
            chk_TXT.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(421, 420);
            base.Controls.Add(chk_TXT);
            base.Controls.Add(bt_WarningShow);
            base.Controls.Add(chk_CSV);
            base.Controls.Add(bt_SaveSet);
            base.Controls.Add(bt_FilePath);
            base.Controls.Add(label35);
            base.Controls.Add(chk_Excel);
            base.Controls.Add(tb_path);
            base.Font = new System.Drawing.Font("宋体", 12f);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(4);
            base.Name = "Save";
            Text = "存储";
            base.Load += new System.EventHandler(Save_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
