using System.Drawing;

namespace SLC1_N
{
    partial class Electricity
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Electricity));
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lb_PLCsaomamsg = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_ContinueTestCount = new Sunny.UI.UITextBox();
            this.chk_ContinueTest = new System.Windows.Forms.CheckBox();
            this.chk_ch4saoma = new System.Windows.Forms.CheckBox();
            this.chk_ch3saoma = new System.Windows.Forms.CheckBox();
            this.chk_ch2saoma = new System.Windows.Forms.CheckBox();
            this.chk_ch1saoma = new System.Windows.Forms.CheckBox();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.tb_code4len = new Sunny.UI.UITextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_code2len = new Sunny.UI.UITextBox();
            this.tb_code3len = new Sunny.UI.UITextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uiTextBox2 = new Sunny.UI.UITextBox();
            this.uiTextBox3 = new Sunny.UI.UITextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_code1len = new Sunny.UI.UITextBox();
            this.bt_savelen = new Sunny.UI.UISymbolButton();
            this.label7 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.PressingTimeMin = new Sunny.UI.UITextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PressMin = new Sunny.UI.UITextBox();
            this.PressingTimeMax = new Sunny.UI.UITextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.PressMax = new Sunny.UI.UITextBox();
            this.SaveConfig = new Sunny.UI.UISymbolButton();
            this.label33 = new System.Windows.Forms.Label();
            this.uiGroupBox13 = new Sunny.UI.UIGroupBox();
            this.chk_ChkBee = new System.Windows.Forms.CheckBox();
            this.rbt_NpressureMode = new System.Windows.Forms.RadioButton();
            this.tb_ParaName = new Sunny.UI.UITextBox();
            this.cb_ParaNum = new Sunny.UI.UIComboBox();
            this.rbt_PpressureMode = new System.Windows.Forms.RadioButton();
            this.cb_MachineNum = new Sunny.UI.UIComboBox();
            this.bt_BtnKeep = new Sunny.UI.UISymbolButton();
            this.bt_BtnRead = new Sunny.UI.UISymbolButton();
            this.bt_BtnUpload = new Sunny.UI.UISymbolButton();
            this.uiGroupBox15 = new Sunny.UI.UIGroupBox();
            this.cb_LUnit = new Sunny.UI.UIComboBox();
            this.rbt_OpeningMode = new System.Windows.Forms.RadioButton();
            this.cb_PUnit = new Sunny.UI.UIComboBox();
            this.lb_LUnit2 = new System.Windows.Forms.Label();
            this.rbt_VolumeMode = new System.Windows.Forms.RadioButton();
            this.lb_LUnit1 = new System.Windows.Forms.Label();
            this.tb_Leaklowlimit = new Sunny.UI.UITextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.tb_Leaktoplimit = new Sunny.UI.UITextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.tb_BalanPreMin = new Sunny.UI.UITextBox();
            this.lb_PUnit2 = new System.Windows.Forms.Label();
            this.tb_BalanPreMax = new Sunny.UI.UITextBox();
            this.lb_PUnit1 = new System.Windows.Forms.Label();
            this.tb_FPlowlimit = new Sunny.UI.UITextBox();
            this.tb_FPtoplimit = new Sunny.UI.UITextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.uiGroupBox14 = new Sunny.UI.UIGroupBox();
            this.label105 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.tb_Evolume = new Sunny.UI.UITextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.tb_RelieveDelay = new Sunny.UI.UITextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.tb_DelayTime2 = new Sunny.UI.UITextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.tb_DelayTime1 = new Sunny.UI.UITextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.tb_ExhaustTime = new Sunny.UI.UITextBox();
            this.tb_TestTime1 = new Sunny.UI.UITextBox();
            this.tb_BalanTime = new Sunny.UI.UITextBox();
            this.tb_FullTime = new Sunny.UI.UITextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.SendText = new System.Windows.Forms.TextBox();
            this.uiTabControlMenu1 = new Sunny.UI.UITabControlMenu();
            this.tabPage3.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox13.SuspendLayout();
            this.uiGroupBox15.SuspendLayout();
            this.uiGroupBox14.SuspendLayout();
            this.uiTabControlMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.LightBlue;
            this.tabPage3.Controls.Add(this.lb_PLCsaomamsg);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.tb_ContinueTestCount);
            this.tabPage3.Controls.Add(this.chk_ContinueTest);
            this.tabPage3.Controls.Add(this.chk_ch4saoma);
            this.tabPage3.Controls.Add(this.chk_ch3saoma);
            this.tabPage3.Controls.Add(this.chk_ch2saoma);
            this.tabPage3.Controls.Add(this.chk_ch1saoma);
            this.tabPage3.Controls.Add(this.uiGroupBox2);
            this.tabPage3.Controls.Add(this.uiGroupBox1);
            this.tabPage3.Controls.Add(this.uiGroupBox13);
            this.tabPage3.Controls.Add(this.SendText);
            this.tabPage3.Location = new System.Drawing.Point(146, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1418, 1131);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "仪器参数设置";
            // 
            // lb_PLCsaomamsg
            // 
            this.lb_PLCsaomamsg.AutoSize = true;
            this.lb_PLCsaomamsg.Font = new System.Drawing.Font("宋体", 15F);
            this.lb_PLCsaomamsg.Location = new System.Drawing.Point(758, 569);
            this.lb_PLCsaomamsg.Name = "lb_PLCsaomamsg";
            this.lb_PLCsaomamsg.Size = new System.Drawing.Size(29, 20);
            this.lb_PLCsaomamsg.TabIndex = 483;
            this.lb_PLCsaomamsg.Text = "##";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 15F);
            this.label17.Location = new System.Drawing.Point(789, 530);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 20);
            this.label17.TabIndex = 482;
            this.label17.Text = "次数:";
            // 
            // tb_ContinueTestCount
            // 
            this.tb_ContinueTestCount.ButtonSymbol = 61761;
            this.tb_ContinueTestCount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_ContinueTestCount.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_ContinueTestCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ContinueTestCount.Location = new System.Drawing.Point(851, 526);
            this.tb_ContinueTestCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_ContinueTestCount.Maximum = 2147483647D;
            this.tb_ContinueTestCount.Minimum = -2147483648D;
            this.tb_ContinueTestCount.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_ContinueTestCount.Name = "tb_ContinueTestCount";
            this.tb_ContinueTestCount.Size = new System.Drawing.Size(80, 29);
            this.tb_ContinueTestCount.Style = Sunny.UI.UIStyle.Custom;
            this.tb_ContinueTestCount.TabIndex = 250;
            this.tb_ContinueTestCount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tb_ContinueTestCount.TextChanged += new System.EventHandler(this.tb_ContinueTestCount_TextChanged);
            // 
            // chk_ContinueTest
            // 
            this.chk_ContinueTest.AutoSize = true;
            this.chk_ContinueTest.BackColor = System.Drawing.Color.LightBlue;
            this.chk_ContinueTest.Font = new System.Drawing.Font("宋体", 15F);
            this.chk_ContinueTest.Location = new System.Drawing.Point(791, 494);
            this.chk_ContinueTest.Name = "chk_ContinueTest";
            this.chk_ContinueTest.Size = new System.Drawing.Size(108, 24);
            this.chk_ContinueTest.TabIndex = 481;
            this.chk_ContinueTest.Text = "连续测试";
            this.chk_ContinueTest.UseVisualStyleBackColor = false;
            this.chk_ContinueTest.CheckedChanged += new System.EventHandler(this.chk_ContinueTest_CheckedChanged);
            // 
            // chk_ch4saoma
            // 
            this.chk_ch4saoma.AutoSize = true;
            this.chk_ch4saoma.BackColor = System.Drawing.Color.LightBlue;
            this.chk_ch4saoma.Font = new System.Drawing.Font("宋体", 15F);
            this.chk_ch4saoma.Location = new System.Drawing.Point(887, 638);
            this.chk_ch4saoma.Name = "chk_ch4saoma";
            this.chk_ch4saoma.Size = new System.Drawing.Size(118, 24);
            this.chk_ch4saoma.TabIndex = 480;
            this.chk_ch4saoma.Text = "通道4扫码";
            this.chk_ch4saoma.UseVisualStyleBackColor = false;
            this.chk_ch4saoma.CheckedChanged += new System.EventHandler(this.chk_ch4saoma_CheckedChanged);
            // 
            // chk_ch3saoma
            // 
            this.chk_ch3saoma.AutoSize = true;
            this.chk_ch3saoma.BackColor = System.Drawing.Color.LightBlue;
            this.chk_ch3saoma.Font = new System.Drawing.Font("宋体", 15F);
            this.chk_ch3saoma.Location = new System.Drawing.Point(763, 638);
            this.chk_ch3saoma.Name = "chk_ch3saoma";
            this.chk_ch3saoma.Size = new System.Drawing.Size(118, 24);
            this.chk_ch3saoma.TabIndex = 479;
            this.chk_ch3saoma.Text = "通道3扫码";
            this.chk_ch3saoma.UseVisualStyleBackColor = false;
            this.chk_ch3saoma.CheckedChanged += new System.EventHandler(this.chk_ch3saoma_CheckedChanged);
            // 
            // chk_ch2saoma
            // 
            this.chk_ch2saoma.AutoSize = true;
            this.chk_ch2saoma.BackColor = System.Drawing.Color.LightBlue;
            this.chk_ch2saoma.Font = new System.Drawing.Font("宋体", 15F);
            this.chk_ch2saoma.Location = new System.Drawing.Point(887, 601);
            this.chk_ch2saoma.Name = "chk_ch2saoma";
            this.chk_ch2saoma.Size = new System.Drawing.Size(118, 24);
            this.chk_ch2saoma.TabIndex = 478;
            this.chk_ch2saoma.Text = "通道2扫码";
            this.chk_ch2saoma.UseVisualStyleBackColor = false;
            this.chk_ch2saoma.CheckedChanged += new System.EventHandler(this.chk_ch2saoma_CheckedChanged);
            // 
            // chk_ch1saoma
            // 
            this.chk_ch1saoma.AutoSize = true;
            this.chk_ch1saoma.BackColor = System.Drawing.Color.LightBlue;
            this.chk_ch1saoma.Font = new System.Drawing.Font("宋体", 15F);
            this.chk_ch1saoma.Location = new System.Drawing.Point(763, 601);
            this.chk_ch1saoma.Name = "chk_ch1saoma";
            this.chk_ch1saoma.Size = new System.Drawing.Size(118, 24);
            this.chk_ch1saoma.TabIndex = 477;
            this.chk_ch1saoma.Text = "通道1扫码";
            this.chk_ch1saoma.UseVisualStyleBackColor = false;
            this.chk_ch1saoma.CheckedChanged += new System.EventHandler(this.chk_ch1saoma_CheckedChanged);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.tb_code4len);
            this.uiGroupBox2.Controls.Add(this.label9);
            this.uiGroupBox2.Controls.Add(this.tb_code2len);
            this.uiGroupBox2.Controls.Add(this.tb_code3len);
            this.uiGroupBox2.Controls.Add(this.label8);
            this.uiGroupBox2.Controls.Add(this.label10);
            this.uiGroupBox2.Controls.Add(this.uiTextBox1);
            this.uiGroupBox2.Controls.Add(this.label4);
            this.uiGroupBox2.Controls.Add(this.uiTextBox2);
            this.uiGroupBox2.Controls.Add(this.uiTextBox3);
            this.uiGroupBox2.Controls.Add(this.label5);
            this.uiGroupBox2.Controls.Add(this.label6);
            this.uiGroupBox2.Controls.Add(this.tb_code1len);
            this.uiGroupBox2.Controls.Add(this.bt_savelen);
            this.uiGroupBox2.Controls.Add(this.label7);
            this.uiGroupBox2.FillColor = System.Drawing.Color.LightBlue;
            this.uiGroupBox2.Font = new System.Drawing.Font("宋体", 20F);
            this.uiGroupBox2.Location = new System.Drawing.Point(15, 478);
            this.uiGroupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox2.Size = new System.Drawing.Size(466, 167);
            this.uiGroupBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox2.TabIndex = 248;
            this.uiGroupBox2.Text = "参数设置";
            this.uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_code4len
            // 
            this.tb_code4len.ButtonSymbol = 61761;
            this.tb_code4len.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_code4len.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_code4len.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_code4len.Location = new System.Drawing.Point(139, 126);
            this.tb_code4len.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_code4len.Maximum = 2147483647D;
            this.tb_code4len.Minimum = -2147483648D;
            this.tb_code4len.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_code4len.Name = "tb_code4len";
            this.tb_code4len.Size = new System.Drawing.Size(118, 29);
            this.tb_code4len.Style = Sunny.UI.UIStyle.Custom;
            this.tb_code4len.TabIndex = 253;
            this.tb_code4len.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 15F);
            this.label9.Location = new System.Drawing.Point(139, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 20);
            this.label9.TabIndex = 252;
            this.label9.Text = "条码4长度";
            // 
            // tb_code2len
            // 
            this.tb_code2len.ButtonSymbol = 61761;
            this.tb_code2len.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_code2len.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_code2len.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_code2len.Location = new System.Drawing.Point(139, 63);
            this.tb_code2len.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_code2len.Maximum = 2147483647D;
            this.tb_code2len.Minimum = -2147483648D;
            this.tb_code2len.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_code2len.Name = "tb_code2len";
            this.tb_code2len.Size = new System.Drawing.Size(118, 29);
            this.tb_code2len.Style = Sunny.UI.UIStyle.Custom;
            this.tb_code2len.TabIndex = 249;
            this.tb_code2len.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_code3len
            // 
            this.tb_code3len.ButtonSymbol = 61761;
            this.tb_code3len.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_code3len.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_code3len.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_code3len.Location = new System.Drawing.Point(11, 126);
            this.tb_code3len.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_code3len.Maximum = 2147483647D;
            this.tb_code3len.Minimum = -2147483648D;
            this.tb_code3len.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_code3len.Name = "tb_code3len";
            this.tb_code3len.Size = new System.Drawing.Size(118, 29);
            this.tb_code3len.Style = Sunny.UI.UIStyle.Custom;
            this.tb_code3len.TabIndex = 251;
            this.tb_code3len.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 15F);
            this.label8.Location = new System.Drawing.Point(139, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 20);
            this.label8.TabIndex = 248;
            this.label8.Text = "条码2长度";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 15F);
            this.label10.Location = new System.Drawing.Point(11, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 20);
            this.label10.TabIndex = 250;
            this.label10.Text = "条码3长度";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.ButtonSymbol = 61761;
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.uiTextBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location = new System.Drawing.Point(163, 204);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.Maximum = 2147483647D;
            this.uiTextBox1.Minimum = -2147483648D;
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.Size = new System.Drawing.Size(118, 29);
            this.uiTextBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox1.TabIndex = 247;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F);
            this.label4.Location = new System.Drawing.Point(163, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 20);
            this.label4.TabIndex = 246;
            this.label4.Text = "压合时间下限";
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.ButtonSymbol = 61761;
            this.uiTextBox2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox2.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.uiTextBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox2.Location = new System.Drawing.Point(11, 204);
            this.uiTextBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox2.Maximum = 2147483647D;
            this.uiTextBox2.Minimum = -2147483648D;
            this.uiTextBox2.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.Size = new System.Drawing.Size(118, 29);
            this.uiTextBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox2.TabIndex = 243;
            this.uiTextBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.ButtonSymbol = 61761;
            this.uiTextBox3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox3.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.uiTextBox3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox3.Location = new System.Drawing.Point(754, 57);
            this.uiTextBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox3.Maximum = 2147483647D;
            this.uiTextBox3.Minimum = -2147483648D;
            this.uiTextBox3.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.Size = new System.Drawing.Size(118, 29);
            this.uiTextBox3.Style = Sunny.UI.UIStyle.Custom;
            this.uiTextBox3.TabIndex = 245;
            this.uiTextBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox3.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F);
            this.label5.Location = new System.Drawing.Point(11, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 20);
            this.label5.TabIndex = 242;
            this.label5.Text = "压力下限";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15F);
            this.label6.Location = new System.Drawing.Point(743, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 20);
            this.label6.TabIndex = 244;
            this.label6.Text = "压合时间上限";
            this.label6.Visible = false;
            // 
            // tb_code1len
            // 
            this.tb_code1len.ButtonSymbol = 61761;
            this.tb_code1len.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_code1len.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_code1len.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_code1len.Location = new System.Drawing.Point(11, 63);
            this.tb_code1len.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_code1len.Maximum = 2147483647D;
            this.tb_code1len.Minimum = -2147483648D;
            this.tb_code1len.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_code1len.Name = "tb_code1len";
            this.tb_code1len.Size = new System.Drawing.Size(118, 29);
            this.tb_code1len.Style = Sunny.UI.UIStyle.Custom;
            this.tb_code1len.TabIndex = 230;
            this.tb_code1len.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_savelen
            // 
            this.bt_savelen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_savelen.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_savelen.Location = new System.Drawing.Point(284, 86);
            this.bt_savelen.MinimumSize = new System.Drawing.Size(1, 1);
            this.bt_savelen.Name = "bt_savelen";
            this.bt_savelen.Size = new System.Drawing.Size(149, 35);
            this.bt_savelen.Style = Sunny.UI.UIStyle.Custom;
            this.bt_savelen.Symbol = 61678;
            this.bt_savelen.TabIndex = 241;
            this.bt_savelen.Text = "保存设置";
            this.bt_savelen.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_savelen.Click += new System.EventHandler(this.bt_savelen_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F);
            this.label7.Location = new System.Drawing.Point(11, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 20);
            this.label7.TabIndex = 222;
            this.label7.Text = "条码1长度";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.PressingTimeMin);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.PressMin);
            this.uiGroupBox1.Controls.Add(this.PressingTimeMax);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.PressMax);
            this.uiGroupBox1.Controls.Add(this.SaveConfig);
            this.uiGroupBox1.Controls.Add(this.label33);
            this.uiGroupBox1.FillColor = System.Drawing.Color.LightBlue;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 20F);
            this.uiGroupBox1.Location = new System.Drawing.Point(15, 665);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(1014, 33);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 224;
            this.uiGroupBox1.Text = "参数设置";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiGroupBox1.Visible = false;
            // 
            // PressingTimeMin
            // 
            this.PressingTimeMin.ButtonSymbol = 61761;
            this.PressingTimeMin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.PressingTimeMin.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.PressingTimeMin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PressingTimeMin.Location = new System.Drawing.Point(163, 125);
            this.PressingTimeMin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PressingTimeMin.Maximum = 2147483647D;
            this.PressingTimeMin.Minimum = -2147483648D;
            this.PressingTimeMin.MinimumSize = new System.Drawing.Size(1, 16);
            this.PressingTimeMin.Name = "PressingTimeMin";
            this.PressingTimeMin.Size = new System.Drawing.Size(118, 29);
            this.PressingTimeMin.Style = Sunny.UI.UIStyle.Custom;
            this.PressingTimeMin.TabIndex = 247;
            this.PressingTimeMin.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F);
            this.label2.Location = new System.Drawing.Point(163, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 20);
            this.label2.TabIndex = 246;
            this.label2.Text = "压合时间下限";
            // 
            // PressMin
            // 
            this.PressMin.ButtonSymbol = 61761;
            this.PressMin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.PressMin.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.PressMin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PressMin.Location = new System.Drawing.Point(11, 125);
            this.PressMin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PressMin.Maximum = 2147483647D;
            this.PressMin.Minimum = -2147483648D;
            this.PressMin.MinimumSize = new System.Drawing.Size(1, 16);
            this.PressMin.Name = "PressMin";
            this.PressMin.Size = new System.Drawing.Size(118, 29);
            this.PressMin.Style = Sunny.UI.UIStyle.Custom;
            this.PressMin.TabIndex = 243;
            this.PressMin.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PressingTimeMax
            // 
            this.PressingTimeMax.ButtonSymbol = 61761;
            this.PressingTimeMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.PressingTimeMax.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.PressingTimeMax.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PressingTimeMax.Location = new System.Drawing.Point(163, 63);
            this.PressingTimeMax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PressingTimeMax.Maximum = 2147483647D;
            this.PressingTimeMax.Minimum = -2147483648D;
            this.PressingTimeMax.MinimumSize = new System.Drawing.Size(1, 16);
            this.PressingTimeMax.Name = "PressingTimeMax";
            this.PressingTimeMax.Size = new System.Drawing.Size(118, 29);
            this.PressingTimeMax.Style = Sunny.UI.UIStyle.Custom;
            this.PressingTimeMax.TabIndex = 245;
            this.PressingTimeMax.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F);
            this.label1.Location = new System.Drawing.Point(11, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 242;
            this.label1.Text = "压力下限";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F);
            this.label3.Location = new System.Drawing.Point(163, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 20);
            this.label3.TabIndex = 244;
            this.label3.Text = "压合时间上限";
            // 
            // PressMax
            // 
            this.PressMax.ButtonSymbol = 61761;
            this.PressMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.PressMax.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.PressMax.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PressMax.Location = new System.Drawing.Point(11, 63);
            this.PressMax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PressMax.Maximum = 2147483647D;
            this.PressMax.Minimum = -2147483648D;
            this.PressMax.MinimumSize = new System.Drawing.Size(1, 16);
            this.PressMax.Name = "PressMax";
            this.PressMax.Size = new System.Drawing.Size(118, 29);
            this.PressMax.Style = Sunny.UI.UIStyle.Custom;
            this.PressMax.TabIndex = 230;
            this.PressMax.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SaveConfig
            // 
            this.SaveConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveConfig.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaveConfig.Location = new System.Drawing.Point(329, 57);
            this.SaveConfig.MinimumSize = new System.Drawing.Size(1, 1);
            this.SaveConfig.Name = "SaveConfig";
            this.SaveConfig.Size = new System.Drawing.Size(149, 35);
            this.SaveConfig.Style = Sunny.UI.UIStyle.Custom;
            this.SaveConfig.Symbol = 61678;
            this.SaveConfig.TabIndex = 241;
            this.SaveConfig.Text = "保存设置";
            this.SaveConfig.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaveConfig.Click += new System.EventHandler(this.SaveConfig_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 15F);
            this.label33.Location = new System.Drawing.Point(11, 38);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(89, 20);
            this.label33.TabIndex = 222;
            this.label33.Text = "压力上限";
            // 
            // uiGroupBox13
            // 
            this.uiGroupBox13.Controls.Add(this.chk_ChkBee);
            this.uiGroupBox13.Controls.Add(this.rbt_NpressureMode);
            this.uiGroupBox13.Controls.Add(this.tb_ParaName);
            this.uiGroupBox13.Controls.Add(this.cb_ParaNum);
            this.uiGroupBox13.Controls.Add(this.rbt_PpressureMode);
            this.uiGroupBox13.Controls.Add(this.cb_MachineNum);
            this.uiGroupBox13.Controls.Add(this.bt_BtnKeep);
            this.uiGroupBox13.Controls.Add(this.bt_BtnRead);
            this.uiGroupBox13.Controls.Add(this.bt_BtnUpload);
            this.uiGroupBox13.Controls.Add(this.uiGroupBox15);
            this.uiGroupBox13.Controls.Add(this.uiGroupBox14);
            this.uiGroupBox13.Controls.Add(this.label87);
            this.uiGroupBox13.Controls.Add(this.label88);
            this.uiGroupBox13.Controls.Add(this.label89);
            this.uiGroupBox13.FillColor = System.Drawing.Color.LightBlue;
            this.uiGroupBox13.Font = new System.Drawing.Font("宋体", 20F);
            this.uiGroupBox13.Location = new System.Drawing.Point(4, 14);
            this.uiGroupBox13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox13.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox13.Name = "uiGroupBox13";
            this.uiGroupBox13.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox13.Size = new System.Drawing.Size(1014, 443);
            this.uiGroupBox13.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox13.TabIndex = 0;
            this.uiGroupBox13.Text = "仪器参数设置";
            this.uiGroupBox13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_ChkBee
            // 
            this.chk_ChkBee.AutoSize = true;
            this.chk_ChkBee.Font = new System.Drawing.Font("宋体", 18F);
            this.chk_ChkBee.Location = new System.Drawing.Point(22, 371);
            this.chk_ChkBee.Margin = new System.Windows.Forms.Padding(4);
            this.chk_ChkBee.Name = "chk_ChkBee";
            this.chk_ChkBee.Size = new System.Drawing.Size(101, 28);
            this.chk_ChkBee.TabIndex = 474;
            this.chk_ChkBee.Text = "蜂鸣器";
            this.chk_ChkBee.UseVisualStyleBackColor = true;
            this.chk_ChkBee.CheckedChanged += new System.EventHandler(this.chk_ChkBee_CheckedChanged);
            // 
            // rbt_NpressureMode
            // 
            this.rbt_NpressureMode.AutoSize = true;
            this.rbt_NpressureMode.Font = new System.Drawing.Font("宋体", 16F);
            this.rbt_NpressureMode.Location = new System.Drawing.Point(15, 311);
            this.rbt_NpressureMode.Name = "rbt_NpressureMode";
            this.rbt_NpressureMode.Size = new System.Drawing.Size(116, 26);
            this.rbt_NpressureMode.TabIndex = 250;
            this.rbt_NpressureMode.TabStop = true;
            this.rbt_NpressureMode.Text = "负压模式";
            this.rbt_NpressureMode.UseVisualStyleBackColor = true;
            this.rbt_NpressureMode.Click += new System.EventHandler(this.rbt_PpressureModeOr_NpressureMode_Click);
            // 
            // tb_ParaName
            // 
            this.tb_ParaName.ButtonSymbol = 61761;
            this.tb_ParaName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_ParaName.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_ParaName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ParaName.Location = new System.Drawing.Point(11, 217);
            this.tb_ParaName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_ParaName.Maximum = 2147483647D;
            this.tb_ParaName.Minimum = -2147483648D;
            this.tb_ParaName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_ParaName.Name = "tb_ParaName";
            this.tb_ParaName.Size = new System.Drawing.Size(118, 29);
            this.tb_ParaName.Style = Sunny.UI.UIStyle.Custom;
            this.tb_ParaName.TabIndex = 230;
            this.tb_ParaName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_ParaNum
            // 
            this.cb_ParaNum.DataSource = null;
            this.cb_ParaNum.FillColor = System.Drawing.Color.White;
            this.cb_ParaNum.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cb_ParaNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_ParaNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cb_ParaNum.Location = new System.Drawing.Point(11, 146);
            this.cb_ParaNum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cb_ParaNum.MinimumSize = new System.Drawing.Size(63, 0);
            this.cb_ParaNum.Name = "cb_ParaNum";
            this.cb_ParaNum.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cb_ParaNum.Size = new System.Drawing.Size(118, 29);
            this.cb_ParaNum.Style = Sunny.UI.UIStyle.Custom;
            this.cb_ParaNum.TabIndex = 243;
            this.cb_ParaNum.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_ParaNum.SelectedIndexChanged += new System.EventHandler(this.ParaNum_SelectedIndexChanged);
            // 
            // rbt_PpressureMode
            // 
            this.rbt_PpressureMode.AutoSize = true;
            this.rbt_PpressureMode.Font = new System.Drawing.Font("宋体", 16F);
            this.rbt_PpressureMode.Location = new System.Drawing.Point(15, 267);
            this.rbt_PpressureMode.Name = "rbt_PpressureMode";
            this.rbt_PpressureMode.Size = new System.Drawing.Size(116, 26);
            this.rbt_PpressureMode.TabIndex = 249;
            this.rbt_PpressureMode.TabStop = true;
            this.rbt_PpressureMode.Text = "正压模式";
            this.rbt_PpressureMode.UseVisualStyleBackColor = true;
            this.rbt_PpressureMode.Click += new System.EventHandler(this.rbt_PpressureModeOr_NpressureMode_Click);
            // 
            // cb_MachineNum
            // 
            this.cb_MachineNum.DataSource = null;
            this.cb_MachineNum.FillColor = System.Drawing.Color.White;
            this.cb_MachineNum.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cb_MachineNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_MachineNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cb_MachineNum.Location = new System.Drawing.Point(11, 79);
            this.cb_MachineNum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cb_MachineNum.MinimumSize = new System.Drawing.Size(63, 0);
            this.cb_MachineNum.Name = "cb_MachineNum";
            this.cb_MachineNum.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cb_MachineNum.Size = new System.Drawing.Size(118, 29);
            this.cb_MachineNum.Style = Sunny.UI.UIStyle.Custom;
            this.cb_MachineNum.TabIndex = 242;
            this.cb_MachineNum.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_MachineNum.SelectedIndexChanged += new System.EventHandler(this.MachineNum_SelectedIndexChanged);
            this.cb_MachineNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MachineNum_KeyPress);
            // 
            // bt_BtnKeep
            // 
            this.bt_BtnKeep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_BtnKeep.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_BtnKeep.Location = new System.Drawing.Point(787, 385);
            this.bt_BtnKeep.MinimumSize = new System.Drawing.Size(1, 1);
            this.bt_BtnKeep.Name = "bt_BtnKeep";
            this.bt_BtnKeep.Size = new System.Drawing.Size(149, 35);
            this.bt_BtnKeep.Style = Sunny.UI.UIStyle.Custom;
            this.bt_BtnKeep.Symbol = 61678;
            this.bt_BtnKeep.TabIndex = 241;
            this.bt_BtnKeep.Text = "保存参数";
            this.bt_BtnKeep.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_BtnKeep.Click += new System.EventHandler(this.BtnKeep_Click);
            // 
            // bt_BtnRead
            // 
            this.bt_BtnRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_BtnRead.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_BtnRead.Location = new System.Drawing.Point(366, 385);
            this.bt_BtnRead.MinimumSize = new System.Drawing.Size(1, 1);
            this.bt_BtnRead.Name = "bt_BtnRead";
            this.bt_BtnRead.Size = new System.Drawing.Size(149, 35);
            this.bt_BtnRead.Style = Sunny.UI.UIStyle.Custom;
            this.bt_BtnRead.Symbol = 61677;
            this.bt_BtnRead.TabIndex = 240;
            this.bt_BtnRead.Text = "读取参数";
            this.bt_BtnRead.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_BtnRead.Click += new System.EventHandler(this.BtnRead_Click);
            // 
            // bt_BtnUpload
            // 
            this.bt_BtnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_BtnUpload.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_BtnUpload.Location = new System.Drawing.Point(178, 385);
            this.bt_BtnUpload.MinimumSize = new System.Drawing.Size(1, 1);
            this.bt_BtnUpload.Name = "bt_BtnUpload";
            this.bt_BtnUpload.Size = new System.Drawing.Size(149, 35);
            this.bt_BtnUpload.Style = Sunny.UI.UIStyle.Custom;
            this.bt_BtnUpload.Symbol = 61480;
            this.bt_BtnUpload.TabIndex = 239;
            this.bt_BtnUpload.Text = "上传参数";
            this.bt_BtnUpload.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_BtnUpload.Click += new System.EventHandler(this.BtnUpload_Click);
            // 
            // uiGroupBox15
            // 
            this.uiGroupBox15.Controls.Add(this.cb_LUnit);
            this.uiGroupBox15.Controls.Add(this.rbt_OpeningMode);
            this.uiGroupBox15.Controls.Add(this.cb_PUnit);
            this.uiGroupBox15.Controls.Add(this.lb_LUnit2);
            this.uiGroupBox15.Controls.Add(this.rbt_VolumeMode);
            this.uiGroupBox15.Controls.Add(this.lb_LUnit1);
            this.uiGroupBox15.Controls.Add(this.tb_Leaklowlimit);
            this.uiGroupBox15.Controls.Add(this.label117);
            this.uiGroupBox15.Controls.Add(this.tb_Leaktoplimit);
            this.uiGroupBox15.Controls.Add(this.label116);
            this.uiGroupBox15.Controls.Add(this.tb_BalanPreMin);
            this.uiGroupBox15.Controls.Add(this.lb_PUnit2);
            this.uiGroupBox15.Controls.Add(this.tb_BalanPreMax);
            this.uiGroupBox15.Controls.Add(this.lb_PUnit1);
            this.uiGroupBox15.Controls.Add(this.tb_FPlowlimit);
            this.uiGroupBox15.Controls.Add(this.tb_FPtoplimit);
            this.uiGroupBox15.Controls.Add(this.label106);
            this.uiGroupBox15.Controls.Add(this.label107);
            this.uiGroupBox15.Controls.Add(this.label108);
            this.uiGroupBox15.Controls.Add(this.label109);
            this.uiGroupBox15.Controls.Add(this.label110);
            this.uiGroupBox15.Controls.Add(this.label111);
            this.uiGroupBox15.Controls.Add(this.label112);
            this.uiGroupBox15.Controls.Add(this.label113);
            this.uiGroupBox15.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.uiGroupBox15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox15.Location = new System.Drawing.Point(556, 57);
            this.uiGroupBox15.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox15.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox15.Name = "uiGroupBox15";
            this.uiGroupBox15.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox15.Size = new System.Drawing.Size(429, 313);
            this.uiGroupBox15.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox15.TabIndex = 237;
            this.uiGroupBox15.Text = "压力参数";
            this.uiGroupBox15.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_LUnit
            // 
            this.cb_LUnit.DataSource = null;
            this.cb_LUnit.FillColor = System.Drawing.Color.White;
            this.cb_LUnit.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cb_LUnit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_LUnit.Items.AddRange(new object[] {
            "Pa",
            "KPa",
            "mbar",
            "atm",
            "sccm",
            "ccm3/s",
            "Pa/s"});
            this.cb_LUnit.Location = new System.Drawing.Point(245, 228);
            this.cb_LUnit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cb_LUnit.MinimumSize = new System.Drawing.Size(63, 0);
            this.cb_LUnit.Name = "cb_LUnit";
            this.cb_LUnit.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cb_LUnit.Size = new System.Drawing.Size(106, 29);
            this.cb_LUnit.Style = Sunny.UI.UIStyle.Custom;
            this.cb_LUnit.TabIndex = 226;
            this.cb_LUnit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_LUnit.TextChanged += new System.EventHandler(this.LUnit_TextChanged);
            // 
            // rbt_OpeningMode
            // 
            this.rbt_OpeningMode.AutoSize = true;
            this.rbt_OpeningMode.Location = new System.Drawing.Point(44, 276);
            this.rbt_OpeningMode.Name = "rbt_OpeningMode";
            this.rbt_OpeningMode.Size = new System.Drawing.Size(89, 20);
            this.rbt_OpeningMode.TabIndex = 250;
            this.rbt_OpeningMode.TabStop = true;
            this.rbt_OpeningMode.Text = "开口模式";
            this.rbt_OpeningMode.UseVisualStyleBackColor = true;
            this.rbt_OpeningMode.Visible = false;
            // 
            // cb_PUnit
            // 
            this.cb_PUnit.DataSource = null;
            this.cb_PUnit.FillColor = System.Drawing.Color.White;
            this.cb_PUnit.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.cb_PUnit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_PUnit.Items.AddRange(new object[] {
            "Pa",
            "KPa",
            "MPa",
            "bar",
            "Psi",
            "kg/cm^2",
            "atm",
            "mmHg"});
            this.cb_PUnit.Location = new System.Drawing.Point(245, 168);
            this.cb_PUnit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cb_PUnit.MinimumSize = new System.Drawing.Size(63, 0);
            this.cb_PUnit.Name = "cb_PUnit";
            this.cb_PUnit.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cb_PUnit.Size = new System.Drawing.Size(106, 29);
            this.cb_PUnit.Style = Sunny.UI.UIStyle.Custom;
            this.cb_PUnit.TabIndex = 226;
            this.cb_PUnit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_PUnit.TextChanged += new System.EventHandler(this.PUnit_TextChanged);
            // 
            // lb_LUnit2
            // 
            this.lb_LUnit2.AutoSize = true;
            this.lb_LUnit2.Location = new System.Drawing.Point(381, 120);
            this.lb_LUnit2.Name = "lb_LUnit2";
            this.lb_LUnit2.Size = new System.Drawing.Size(39, 16);
            this.lb_LUnit2.TabIndex = 241;
            this.lb_LUnit2.Text = "单位";
            // 
            // rbt_VolumeMode
            // 
            this.rbt_VolumeMode.AutoSize = true;
            this.rbt_VolumeMode.Location = new System.Drawing.Point(151, 276);
            this.rbt_VolumeMode.Name = "rbt_VolumeMode";
            this.rbt_VolumeMode.Size = new System.Drawing.Size(89, 20);
            this.rbt_VolumeMode.TabIndex = 249;
            this.rbt_VolumeMode.TabStop = true;
            this.rbt_VolumeMode.Text = "容积模式";
            this.rbt_VolumeMode.UseVisualStyleBackColor = true;
            this.rbt_VolumeMode.Visible = false;
            // 
            // lb_LUnit1
            // 
            this.lb_LUnit1.AutoSize = true;
            this.lb_LUnit1.Location = new System.Drawing.Point(381, 66);
            this.lb_LUnit1.Name = "lb_LUnit1";
            this.lb_LUnit1.Size = new System.Drawing.Size(39, 16);
            this.lb_LUnit1.TabIndex = 241;
            this.lb_LUnit1.Text = "单位";
            // 
            // tb_Leaklowlimit
            // 
            this.tb_Leaklowlimit.ButtonSymbol = 61761;
            this.tb_Leaklowlimit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_Leaklowlimit.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_Leaklowlimit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Leaklowlimit.Location = new System.Drawing.Point(245, 114);
            this.tb_Leaklowlimit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_Leaklowlimit.Maximum = 2147483647D;
            this.tb_Leaklowlimit.Minimum = -2147483648D;
            this.tb_Leaklowlimit.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_Leaklowlimit.Name = "tb_Leaklowlimit";
            this.tb_Leaklowlimit.Size = new System.Drawing.Size(135, 29);
            this.tb_Leaklowlimit.Style = Sunny.UI.UIStyle.Custom;
            this.tb_Leaklowlimit.TabIndex = 240;
            this.tb_Leaklowlimit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(173, 230);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(23, 16);
            this.label117.TabIndex = 241;
            this.label117.Text = "Pa";
            // 
            // tb_Leaktoplimit
            // 
            this.tb_Leaktoplimit.ButtonSymbol = 61761;
            this.tb_Leaktoplimit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_Leaktoplimit.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_Leaktoplimit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Leaktoplimit.Location = new System.Drawing.Point(245, 60);
            this.tb_Leaktoplimit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_Leaktoplimit.Maximum = 2147483647D;
            this.tb_Leaktoplimit.Minimum = -2147483648D;
            this.tb_Leaktoplimit.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_Leaktoplimit.Name = "tb_Leaktoplimit";
            this.tb_Leaktoplimit.Size = new System.Drawing.Size(135, 29);
            this.tb_Leaktoplimit.Style = Sunny.UI.UIStyle.Custom;
            this.tb_Leaktoplimit.TabIndex = 240;
            this.tb_Leaktoplimit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(173, 172);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(23, 16);
            this.label116.TabIndex = 241;
            this.label116.Text = "Pa";
            // 
            // tb_BalanPreMin
            // 
            this.tb_BalanPreMin.ButtonSymbol = 61761;
            this.tb_BalanPreMin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_BalanPreMin.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_BalanPreMin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_BalanPreMin.Location = new System.Drawing.Point(39, 224);
            this.tb_BalanPreMin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_BalanPreMin.Maximum = 2147483647D;
            this.tb_BalanPreMin.Minimum = -2147483648D;
            this.tb_BalanPreMin.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_BalanPreMin.Name = "tb_BalanPreMin";
            this.tb_BalanPreMin.Size = new System.Drawing.Size(135, 29);
            this.tb_BalanPreMin.Style = Sunny.UI.UIStyle.Custom;
            this.tb_BalanPreMin.TabIndex = 240;
            this.tb_BalanPreMin.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_PUnit2
            // 
            this.lb_PUnit2.AutoSize = true;
            this.lb_PUnit2.Location = new System.Drawing.Point(173, 120);
            this.lb_PUnit2.Name = "lb_PUnit2";
            this.lb_PUnit2.Size = new System.Drawing.Size(39, 16);
            this.lb_PUnit2.TabIndex = 241;
            this.lb_PUnit2.Text = "单位";
            // 
            // tb_BalanPreMax
            // 
            this.tb_BalanPreMax.ButtonSymbol = 61761;
            this.tb_BalanPreMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_BalanPreMax.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_BalanPreMax.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_BalanPreMax.Location = new System.Drawing.Point(37, 166);
            this.tb_BalanPreMax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_BalanPreMax.Maximum = 2147483647D;
            this.tb_BalanPreMax.Minimum = -2147483648D;
            this.tb_BalanPreMax.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_BalanPreMax.Name = "tb_BalanPreMax";
            this.tb_BalanPreMax.Size = new System.Drawing.Size(135, 29);
            this.tb_BalanPreMax.Style = Sunny.UI.UIStyle.Custom;
            this.tb_BalanPreMax.TabIndex = 240;
            this.tb_BalanPreMax.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_PUnit1
            // 
            this.lb_PUnit1.AutoSize = true;
            this.lb_PUnit1.Location = new System.Drawing.Point(173, 66);
            this.lb_PUnit1.Name = "lb_PUnit1";
            this.lb_PUnit1.Size = new System.Drawing.Size(39, 16);
            this.lb_PUnit1.TabIndex = 239;
            this.lb_PUnit1.Text = "单位";
            // 
            // tb_FPlowlimit
            // 
            this.tb_FPlowlimit.ButtonSymbol = 61761;
            this.tb_FPlowlimit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_FPlowlimit.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_FPlowlimit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_FPlowlimit.Location = new System.Drawing.Point(38, 114);
            this.tb_FPlowlimit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_FPlowlimit.Maximum = 2147483647D;
            this.tb_FPlowlimit.Minimum = -2147483648D;
            this.tb_FPlowlimit.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_FPlowlimit.Name = "tb_FPlowlimit";
            this.tb_FPlowlimit.Size = new System.Drawing.Size(135, 29);
            this.tb_FPlowlimit.Style = Sunny.UI.UIStyle.Custom;
            this.tb_FPlowlimit.TabIndex = 240;
            this.tb_FPlowlimit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_FPtoplimit
            // 
            this.tb_FPtoplimit.ButtonSymbol = 61761;
            this.tb_FPtoplimit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_FPtoplimit.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_FPtoplimit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_FPtoplimit.Location = new System.Drawing.Point(37, 60);
            this.tb_FPtoplimit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_FPtoplimit.Maximum = 2147483647D;
            this.tb_FPtoplimit.Minimum = -2147483648D;
            this.tb_FPtoplimit.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_FPtoplimit.Name = "tb_FPtoplimit";
            this.tb_FPtoplimit.Size = new System.Drawing.Size(135, 29);
            this.tb_FPtoplimit.Style = Sunny.UI.UIStyle.Custom;
            this.tb_FPtoplimit.TabIndex = 238;
            this.tb_FPtoplimit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("宋体", 11F);
            this.label106.Location = new System.Drawing.Point(245, 148);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(67, 15);
            this.label106.TabIndex = 195;
            this.label106.Text = "压力单位";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("宋体", 11F);
            this.label107.Location = new System.Drawing.Point(245, 208);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(82, 15);
            this.label107.TabIndex = 194;
            this.label107.Text = "泄漏量单位";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("宋体", 11F);
            this.label108.Location = new System.Drawing.Point(34, 40);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(97, 15);
            this.label108.TabIndex = 188;
            this.label108.Text = "充气压力上限";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("宋体", 11F);
            this.label109.Location = new System.Drawing.Point(35, 94);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(97, 15);
            this.label109.TabIndex = 189;
            this.label109.Text = "充气压力下限";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("宋体", 11F);
            this.label110.Location = new System.Drawing.Point(245, 40);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(82, 15);
            this.label110.TabIndex = 190;
            this.label110.Text = "泄漏量上限";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("宋体", 11F);
            this.label111.Location = new System.Drawing.Point(34, 149);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(97, 15);
            this.label111.TabIndex = 192;
            this.label111.Text = "平衡压力上限";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("宋体", 11F);
            this.label112.Location = new System.Drawing.Point(36, 209);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(97, 15);
            this.label112.TabIndex = 193;
            this.label112.Text = "平衡压力下限";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("宋体", 11F);
            this.label113.Location = new System.Drawing.Point(245, 94);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(82, 15);
            this.label113.TabIndex = 191;
            this.label113.Text = "泄漏量下限";
            // 
            // uiGroupBox14
            // 
            this.uiGroupBox14.Controls.Add(this.label105);
            this.uiGroupBox14.Controls.Add(this.label104);
            this.uiGroupBox14.Controls.Add(this.tb_Evolume);
            this.uiGroupBox14.Controls.Add(this.label103);
            this.uiGroupBox14.Controls.Add(this.tb_RelieveDelay);
            this.uiGroupBox14.Controls.Add(this.label102);
            this.uiGroupBox14.Controls.Add(this.tb_DelayTime2);
            this.uiGroupBox14.Controls.Add(this.label101);
            this.uiGroupBox14.Controls.Add(this.tb_DelayTime1);
            this.uiGroupBox14.Controls.Add(this.label100);
            this.uiGroupBox14.Controls.Add(this.label99);
            this.uiGroupBox14.Controls.Add(this.label98);
            this.uiGroupBox14.Controls.Add(this.tb_ExhaustTime);
            this.uiGroupBox14.Controls.Add(this.tb_TestTime1);
            this.uiGroupBox14.Controls.Add(this.tb_BalanTime);
            this.uiGroupBox14.Controls.Add(this.tb_FullTime);
            this.uiGroupBox14.Controls.Add(this.label90);
            this.uiGroupBox14.Controls.Add(this.label97);
            this.uiGroupBox14.Controls.Add(this.label91);
            this.uiGroupBox14.Controls.Add(this.label96);
            this.uiGroupBox14.Controls.Add(this.label92);
            this.uiGroupBox14.Controls.Add(this.label95);
            this.uiGroupBox14.Controls.Add(this.label93);
            this.uiGroupBox14.Controls.Add(this.label94);
            this.uiGroupBox14.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.uiGroupBox14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox14.Location = new System.Drawing.Point(154, 57);
            this.uiGroupBox14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox14.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox14.Name = "uiGroupBox14";
            this.uiGroupBox14.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox14.Size = new System.Drawing.Size(394, 313);
            this.uiGroupBox14.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox14.TabIndex = 236;
            this.uiGroupBox14.Text = "时间参数";
            this.uiGroupBox14.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("宋体", 11F);
            this.label105.Location = new System.Drawing.Point(363, 247);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(23, 15);
            this.label105.TabIndex = 238;
            this.label105.Text = "ml";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("宋体", 11F);
            this.label104.Location = new System.Drawing.Point(363, 187);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(15, 15);
            this.label104.TabIndex = 238;
            this.label104.Text = "S";
            this.label104.Visible = false;
            // 
            // tb_Evolume
            // 
            this.tb_Evolume.ButtonSymbol = 61761;
            this.tb_Evolume.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_Evolume.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_Evolume.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Evolume.Location = new System.Drawing.Point(226, 240);
            this.tb_Evolume.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_Evolume.Maximum = 2147483647D;
            this.tb_Evolume.Minimum = -2147483648D;
            this.tb_Evolume.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_Evolume.Name = "tb_Evolume";
            this.tb_Evolume.Size = new System.Drawing.Size(135, 29);
            this.tb_Evolume.Style = Sunny.UI.UIStyle.Custom;
            this.tb_Evolume.TabIndex = 237;
            this.tb_Evolume.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("宋体", 11F);
            this.label103.Location = new System.Drawing.Point(363, 127);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(15, 15);
            this.label103.TabIndex = 238;
            this.label103.Text = "S";
            // 
            // tb_RelieveDelay
            // 
            this.tb_RelieveDelay.ButtonSymbol = 61761;
            this.tb_RelieveDelay.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_RelieveDelay.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_RelieveDelay.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_RelieveDelay.Location = new System.Drawing.Point(226, 180);
            this.tb_RelieveDelay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_RelieveDelay.Maximum = 2147483647D;
            this.tb_RelieveDelay.Minimum = -2147483648D;
            this.tb_RelieveDelay.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_RelieveDelay.Name = "tb_RelieveDelay";
            this.tb_RelieveDelay.Size = new System.Drawing.Size(135, 29);
            this.tb_RelieveDelay.Style = Sunny.UI.UIStyle.Custom;
            this.tb_RelieveDelay.TabIndex = 237;
            this.tb_RelieveDelay.Text = "0";
            this.tb_RelieveDelay.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tb_RelieveDelay.Visible = false;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("宋体", 11F);
            this.label102.Location = new System.Drawing.Point(363, 67);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(15, 15);
            this.label102.TabIndex = 238;
            this.label102.Text = "S";
            // 
            // tb_DelayTime2
            // 
            this.tb_DelayTime2.ButtonSymbol = 61761;
            this.tb_DelayTime2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_DelayTime2.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_DelayTime2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_DelayTime2.Location = new System.Drawing.Point(226, 120);
            this.tb_DelayTime2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_DelayTime2.Maximum = 2147483647D;
            this.tb_DelayTime2.Minimum = -2147483648D;
            this.tb_DelayTime2.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_DelayTime2.Name = "tb_DelayTime2";
            this.tb_DelayTime2.Size = new System.Drawing.Size(135, 29);
            this.tb_DelayTime2.Style = Sunny.UI.UIStyle.Custom;
            this.tb_DelayTime2.TabIndex = 237;
            this.tb_DelayTime2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("宋体", 11F);
            this.label101.Location = new System.Drawing.Point(172, 247);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(15, 15);
            this.label101.TabIndex = 239;
            this.label101.Text = "S";
            // 
            // tb_DelayTime1
            // 
            this.tb_DelayTime1.ButtonSymbol = 61761;
            this.tb_DelayTime1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_DelayTime1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_DelayTime1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_DelayTime1.Location = new System.Drawing.Point(226, 60);
            this.tb_DelayTime1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_DelayTime1.Maximum = 2147483647D;
            this.tb_DelayTime1.Minimum = -2147483648D;
            this.tb_DelayTime1.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_DelayTime1.Name = "tb_DelayTime1";
            this.tb_DelayTime1.Size = new System.Drawing.Size(135, 29);
            this.tb_DelayTime1.Style = Sunny.UI.UIStyle.Custom;
            this.tb_DelayTime1.TabIndex = 237;
            this.tb_DelayTime1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("宋体", 11F);
            this.label100.Location = new System.Drawing.Point(172, 187);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(15, 15);
            this.label100.TabIndex = 238;
            this.label100.Text = "S";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("宋体", 11F);
            this.label99.Location = new System.Drawing.Point(172, 127);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(15, 15);
            this.label99.TabIndex = 237;
            this.label99.Text = "S";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("宋体", 11F);
            this.label98.Location = new System.Drawing.Point(172, 67);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(15, 15);
            this.label98.TabIndex = 236;
            this.label98.Text = "S";
            // 
            // tb_ExhaustTime
            // 
            this.tb_ExhaustTime.ButtonSymbol = 61761;
            this.tb_ExhaustTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_ExhaustTime.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_ExhaustTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ExhaustTime.Location = new System.Drawing.Point(35, 240);
            this.tb_ExhaustTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_ExhaustTime.Maximum = 2147483647D;
            this.tb_ExhaustTime.Minimum = -2147483648D;
            this.tb_ExhaustTime.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_ExhaustTime.Name = "tb_ExhaustTime";
            this.tb_ExhaustTime.Size = new System.Drawing.Size(135, 29);
            this.tb_ExhaustTime.Style = Sunny.UI.UIStyle.Custom;
            this.tb_ExhaustTime.TabIndex = 229;
            this.tb_ExhaustTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_TestTime1
            // 
            this.tb_TestTime1.ButtonSymbol = 61761;
            this.tb_TestTime1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_TestTime1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_TestTime1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_TestTime1.Location = new System.Drawing.Point(35, 180);
            this.tb_TestTime1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_TestTime1.Maximum = 2147483647D;
            this.tb_TestTime1.Minimum = -2147483648D;
            this.tb_TestTime1.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_TestTime1.Name = "tb_TestTime1";
            this.tb_TestTime1.Size = new System.Drawing.Size(135, 29);
            this.tb_TestTime1.Style = Sunny.UI.UIStyle.Custom;
            this.tb_TestTime1.TabIndex = 229;
            this.tb_TestTime1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_BalanTime
            // 
            this.tb_BalanTime.ButtonSymbol = 61761;
            this.tb_BalanTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_BalanTime.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_BalanTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_BalanTime.Location = new System.Drawing.Point(35, 120);
            this.tb_BalanTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_BalanTime.Maximum = 2147483647D;
            this.tb_BalanTime.Minimum = -2147483648D;
            this.tb_BalanTime.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_BalanTime.Name = "tb_BalanTime";
            this.tb_BalanTime.Size = new System.Drawing.Size(135, 29);
            this.tb_BalanTime.Style = Sunny.UI.UIStyle.Custom;
            this.tb_BalanTime.TabIndex = 229;
            this.tb_BalanTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_FullTime
            // 
            this.tb_FullTime.ButtonSymbol = 61761;
            this.tb_FullTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_FullTime.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.tb_FullTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_FullTime.Location = new System.Drawing.Point(35, 60);
            this.tb_FullTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_FullTime.Maximum = 2147483647D;
            this.tb_FullTime.Minimum = -2147483648D;
            this.tb_FullTime.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_FullTime.Name = "tb_FullTime";
            this.tb_FullTime.Size = new System.Drawing.Size(135, 29);
            this.tb_FullTime.Style = Sunny.UI.UIStyle.Custom;
            this.tb_FullTime.TabIndex = 228;
            this.tb_FullTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("宋体", 11F);
            this.label90.Location = new System.Drawing.Point(223, 160);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(75, 15);
            this.label90.TabIndex = 235;
            this.label90.Text = "解除2延时";
            this.label90.Visible = false;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("宋体", 11F);
            this.label97.Location = new System.Drawing.Point(223, 40);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(45, 15);
            this.label97.TabIndex = 232;
            this.label97.Text = "延时1";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("宋体", 11F);
            this.label91.Location = new System.Drawing.Point(35, 100);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(67, 15);
            this.label91.TabIndex = 229;
            this.label91.Text = "平衡时间";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("宋体", 11F);
            this.label96.Location = new System.Drawing.Point(223, 100);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(45, 15);
            this.label96.TabIndex = 233;
            this.label96.Text = "延时2";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("宋体", 11F);
            this.label92.Location = new System.Drawing.Point(35, 40);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(67, 15);
            this.label92.TabIndex = 228;
            this.label92.Text = "充气时间";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("宋体", 11F);
            this.label95.Location = new System.Drawing.Point(223, 220);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(67, 15);
            this.label95.TabIndex = 234;
            this.label95.Text = "等效容积";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("宋体", 11F);
            this.label93.Location = new System.Drawing.Point(35, 160);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(75, 15);
            this.label93.TabIndex = 230;
            this.label93.Text = "检测时间1";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("宋体", 11F);
            this.label94.Location = new System.Drawing.Point(35, 220);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(67, 15);
            this.label94.TabIndex = 231;
            this.label94.Text = "排气时间";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("宋体", 15F);
            this.label87.Location = new System.Drawing.Point(11, 54);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(89, 20);
            this.label87.TabIndex = 224;
            this.label87.Text = "仪器编号";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("宋体", 15F);
            this.label88.Location = new System.Drawing.Point(11, 121);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(89, 20);
            this.label88.TabIndex = 223;
            this.label88.Text = "参数编号";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("宋体", 15F);
            this.label89.Location = new System.Drawing.Point(11, 192);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(89, 20);
            this.label89.TabIndex = 222;
            this.label89.Text = "参数名称";
            // 
            // SendText
            // 
            this.SendText.BackColor = System.Drawing.Color.LightBlue;
            this.SendText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SendText.Location = new System.Drawing.Point(119, 498);
            this.SendText.Margin = new System.Windows.Forms.Padding(4);
            this.SendText.Multiline = true;
            this.SendText.Name = "SendText";
            this.SendText.Size = new System.Drawing.Size(245, 78);
            this.SendText.TabIndex = 223;
            this.SendText.Visible = false;
            // 
            // uiTabControlMenu1
            // 
            this.uiTabControlMenu1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.uiTabControlMenu1.Controls.Add(this.tabPage3);
            this.uiTabControlMenu1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.uiTabControlMenu1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTabControlMenu1.ItemSize = new System.Drawing.Size(40, 145);
            this.uiTabControlMenu1.Location = new System.Drawing.Point(0, 0);
            this.uiTabControlMenu1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uiTabControlMenu1.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.uiTabControlMenu1.Multiline = true;
            this.uiTabControlMenu1.Name = "uiTabControlMenu1";
            this.uiTabControlMenu1.SelectedIndex = 0;
            this.uiTabControlMenu1.Size = new System.Drawing.Size(1564, 1131);
            this.uiTabControlMenu1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.uiTabControlMenu1.Style = Sunny.UI.UIStyle.Custom;
            this.uiTabControlMenu1.TabBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(144)))), ((int)(((byte)(153)))));
            this.uiTabControlMenu1.TabIndex = 3;
            this.uiTabControlMenu1.TabSelectedColor = System.Drawing.Color.LightBlue;
            this.uiTabControlMenu1.TabSelectedForeColor = System.Drawing.Color.Black;
            this.uiTabControlMenu1.TabUnSelectedForeColor = System.Drawing.Color.Black;
            // 
            // Electricity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1163, 693);
            this.Controls.Add(this.uiTabControlMenu1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Electricity";
            this.Text = "参数设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Electricity_FormClosed);
            this.Load += new System.EventHandler(this.Electricity_Load);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiGroupBox13.ResumeLayout(false);
            this.uiGroupBox13.PerformLayout();
            this.uiGroupBox15.ResumeLayout(false);
            this.uiGroupBox15.PerformLayout();
            this.uiGroupBox14.ResumeLayout(false);
            this.uiGroupBox14.PerformLayout();
            this.uiTabControlMenu1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage3;
        private Sunny.UI.UIGroupBox uiGroupBox13;
        private System.Windows.Forms.CheckBox chk_ChkBee;
        private Sunny.UI.UITextBox tb_ParaName;
        private Sunny.UI.UIComboBox cb_ParaNum;
        private Sunny.UI.UIComboBox cb_MachineNum;
        private Sunny.UI.UISymbolButton bt_BtnKeep;
        private Sunny.UI.UISymbolButton bt_BtnRead;
        private Sunny.UI.UISymbolButton bt_BtnUpload;
        private Sunny.UI.UIGroupBox uiGroupBox15;
        private Sunny.UI.UIComboBox cb_LUnit;
        private Sunny.UI.UIComboBox cb_PUnit;
        private System.Windows.Forms.Label lb_LUnit2;
        private System.Windows.Forms.Label lb_LUnit1;
        private Sunny.UI.UITextBox tb_Leaklowlimit;
        private System.Windows.Forms.Label label117;
        private Sunny.UI.UITextBox tb_Leaktoplimit;
        private System.Windows.Forms.Label label116;
        private Sunny.UI.UITextBox tb_BalanPreMin;
        private System.Windows.Forms.Label lb_PUnit2;
        private Sunny.UI.UITextBox tb_BalanPreMax;
        private System.Windows.Forms.Label lb_PUnit1;
        private Sunny.UI.UITextBox tb_FPlowlimit;
        private Sunny.UI.UITextBox tb_FPtoplimit;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private Sunny.UI.UIGroupBox uiGroupBox14;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label104;
        private Sunny.UI.UITextBox tb_Evolume;
        private System.Windows.Forms.Label label103;
        private Sunny.UI.UITextBox tb_RelieveDelay;
        private System.Windows.Forms.Label label102;
        private Sunny.UI.UITextBox tb_DelayTime2;
        private System.Windows.Forms.Label label101;
        private Sunny.UI.UITextBox tb_DelayTime1;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label98;
        private Sunny.UI.UITextBox tb_ExhaustTime;
        private Sunny.UI.UITextBox tb_TestTime1;
        private Sunny.UI.UITextBox tb_BalanTime;
        private Sunny.UI.UITextBox tb_FullTime;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        public System.Windows.Forms.TextBox SendText;
        private Sunny.UI.UITabControlMenu uiTabControlMenu1;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UITextBox PressingTimeMin;
        private System.Windows.Forms.Label label2;
        private Sunny.UI.UITextBox PressMin;
        private Sunny.UI.UITextBox PressingTimeMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Sunny.UI.UITextBox PressMax;
        private Sunny.UI.UISymbolButton SaveConfig;
        private System.Windows.Forms.Label label33;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UITextBox uiTextBox1;
        private System.Windows.Forms.Label label4;
        private Sunny.UI.UITextBox uiTextBox2;
        private Sunny.UI.UITextBox uiTextBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Sunny.UI.UITextBox tb_code1len;
        private Sunny.UI.UISymbolButton bt_savelen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbt_OpeningMode;
        private System.Windows.Forms.RadioButton rbt_VolumeMode;
        private System.Windows.Forms.CheckBox chk_ch1saoma;
        private System.Windows.Forms.CheckBox chk_ch2saoma;
        private Sunny.UI.UITextBox tb_code2len;
        private System.Windows.Forms.Label label8;
        private Sunny.UI.UITextBox tb_code4len;
        private System.Windows.Forms.Label label9;
        private Sunny.UI.UITextBox tb_code3len;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chk_ch4saoma;
        private System.Windows.Forms.CheckBox chk_ch3saoma;
        private System.Windows.Forms.RadioButton rbt_NpressureMode;
        private System.Windows.Forms.RadioButton rbt_PpressureMode;
        private System.Windows.Forms.CheckBox chk_ContinueTest;
        private System.Windows.Forms.Label label17;
        private Sunny.UI.UITextBox tb_ContinueTestCount;
        private System.Windows.Forms.Label lb_PLCsaomamsg;

    }
}
