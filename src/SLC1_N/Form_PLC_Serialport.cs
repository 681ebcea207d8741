/*
 * Configures and opens the PLC serial link held in Form1.f1.HCPLC_client. On load, the form copies
 * the client's current port, baud rate and connection state into its controls. Connect closes any
 * open link, applies the port, the baud rate, no parity and two stop bits, reconnects, and saves
 * the port and baud rate to config.json only if the client then reports Connected. Each Connect
 * and Disconnect call runs inside Form1.f1.plcLock, so it cannot overlap other code that holds the
 * same lock. While the link is open, the port, baud and connect controls stay disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using EasyModbus;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SLC1_N
{
    public class Form_PLC_Serialport : Form
    {
        #region 设计器支持所需的方法 - 不要修改
        private Sunny.UI.UIGroupBox uiGroupBox9;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cb_PLCPortName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cb_PLCBaudRate;
        public System.Windows.Forms.Label lb_PLCCom_status;
        private System.Windows.Forms.Button bt_PLCConnect;
        private System.Windows.Forms.Button bt_PLCBreak;
        private System.Windows.Forms.Button bt_PLCRefresh;

        #endregion
        private System.ComponentModel.IContainer components = null;

        public Form_PLC_Serialport()
        {
            InitializeComponent();

        }

        private void Form_PLCconnect_Load(object sender, EventArgs e)
        {
            cb_PLCPortName.Text = Form1.f1.HCPLC_client.SerialPort;
            cb_PLCBaudRate.Text = Form1.f1.HCPLC_client.Baudrate.ToString();
            if (Form1.f1.HCPLC_client.Connected)
            {
                lb_PLCCom_status.Text = "已连接";
                lb_PLCCom_status.ForeColor = Color.Green;
                bt_PLCConnect.Enabled = false;
                cb_PLCPortName.Enabled = false;
                cb_PLCBaudRate.Enabled = false;
            }
            else
            {
                lb_PLCCom_status.Text = "未连接";
                lb_PLCCom_status.ForeColor = Color.Red;
                bt_PLCConnect.Enabled = true;
                cb_PLCPortName.Enabled = true;
                cb_PLCBaudRate.Enabled = true;
            }
        }
        /// <summary>
        /// Any exception from parsing the baud rate or from connecting is caught and shown in a
        /// message box, and the status controls are left as they were. For example, typing "abc" as
        /// the baud rate makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private void bt_PLCConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (Form1.f1.HCPLC_client != null && Form1.f1.HCPLC_client.Connected)
                {
                    // 使用锁保护断开操作
                    lock (Form1.f1.plcLock)
                    {
                        Form1.f1.HCPLC_client.Disconnect();
                    }
                }
                // These settings are applied after the old link has been closed, so the new port,
                // baud rate, parity and stop bits take effect on the next Connect.
                Form1.f1.HCPLC_client.SerialPort = cb_PLCPortName.Text;
                Form1.f1.HCPLC_client.Baudrate = Convert.ToInt32(cb_PLCBaudRate.Text);
                Form1.f1.HCPLC_client.Parity = System.IO.Ports.Parity.None;
                Form1.f1.HCPLC_client.StopBits = System.IO.Ports.StopBits.Two;



                // 使用锁保护连接操作
                lock (Form1.f1.plcLock)
                {
                    Form1.f1.HCPLC_client.Connect();
                }
                // If Connect returns without throwing but Connected is still false, the form stays
                // in its disconnected state and nothing is saved.
                if (Form1.f1.HCPLC_client != null && Form1.f1.HCPLC_client.Connected)
                {
                    lb_PLCCom_status.Text = "已连接";
                    lb_PLCCom_status.ForeColor = Color.Green;
                    cb_PLCPortName.Enabled = false;
                    cb_PLCBaudRate.Enabled = false;
                    bt_PLCConnect.Enabled = false;
                    // The values are saved only after a successful connect, so config.json only
                    // ever holds a port and baud rate that actually opened.
                    JsonConfig jsonWriter = new JsonConfig("config.json");
                    jsonWriter.SetValue("PLC_PortName", cb_PLCPortName.Text);
                    jsonWriter.SetValue("PLC_BaudRate", cb_PLCBaudRate.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("PLC连接异常: " + ex.Message);
            }
        }
        private void bt_PLCRefresh_Click(object sender, EventArgs e)
        {
            // The list is cleared first so that pressing refresh again does not add the same port
            // names twice.
            this.cb_PLCPortName.Items.Clear();
            string[] Portnames = System.IO.Ports.SerialPort.GetPortNames();  //从硬件端获取一组合法的串口名
            this.cb_PLCPortName.Items.AddRange(Portnames);
        }

        /// <summary>
        /// The status label and controls are reset even when no link was open, so this button also
        /// brings the form back to its editable state.
        /// </summary>
        private void bt_PLCBreak_Click(object sender, EventArgs e)
        {
            if (Form1.f1.HCPLC_client.Connected)
            {
                // 使用锁保护断开操作
                lock (Form1.f1.plcLock)
                {
                    Form1.f1.HCPLC_client.Disconnect();
                }
            }
            lb_PLCCom_status.Text = "未连接";
            lb_PLCCom_status.ForeColor = Color.Red;
            cb_PLCPortName.Enabled = true;
            cb_PLCBaudRate.Enabled = true;
            bt_PLCConnect.Enabled = true;

        }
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
        /// The baud list offers 115200 and 9600. The Load event wired here runs
        /// Form_PLCconnect_Load, which fills these controls from the client.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PLC_Serialport));
            uiGroupBox9 = new Sunny.UI.UIGroupBox();
            label7 = new System.Windows.Forms.Label();
            cb_PLCPortName = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            cb_PLCBaudRate = new System.Windows.Forms.ComboBox();
            lb_PLCCom_status = new System.Windows.Forms.Label();
            bt_PLCConnect = new System.Windows.Forms.Button();
            bt_PLCBreak = new System.Windows.Forms.Button();
            bt_PLCRefresh = new System.Windows.Forms.Button();
            uiGroupBox9.SuspendLayout();
            SuspendLayout();
            // 
            // uiGroupBox9
            // 
            uiGroupBox9.Controls.Add(label7);
            uiGroupBox9.Controls.Add(cb_PLCPortName);
            uiGroupBox9.Controls.Add(label11);
            uiGroupBox9.Controls.Add(label15);
            uiGroupBox9.Controls.Add(cb_PLCBaudRate);
            uiGroupBox9.Controls.Add(lb_PLCCom_status);
            uiGroupBox9.Controls.Add(bt_PLCConnect);
            uiGroupBox9.Controls.Add(bt_PLCBreak);
            uiGroupBox9.Controls.Add(bt_PLCRefresh);
            uiGroupBox9.FillColor = System.Drawing.Color.Transparent;
            uiGroupBox9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiGroupBox9.Location = new System.Drawing.Point(38, 13);
            uiGroupBox9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiGroupBox9.MinimumSize = new System.Drawing.Size(1, 1);
            uiGroupBox9.Name = "uiGroupBox9";
            uiGroupBox9.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            uiGroupBox9.Size = new System.Drawing.Size(221, 490);
            uiGroupBox9.Style = Sunny.UI.UIStyle.Custom;
            uiGroupBox9.TabIndex = 3;
            uiGroupBox9.Text = "PLC串口设置";
            uiGroupBox9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("宋体", 12F);
            label7.Location = new System.Drawing.Point(52, 208);
            label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(87, 16);
            label7.TabIndex = 70;
            label7.Text = "串口状态：";
            // 
            // cb_PLCPortName
            // 
            cb_PLCPortName.FormattingEnabled = true;
            cb_PLCPortName.Location = new System.Drawing.Point(43, 89);
            cb_PLCPortName.Margin = new System.Windows.Forms.Padding(4);
            cb_PLCPortName.Name = "cb_PLCPortName";
            cb_PLCPortName.Size = new System.Drawing.Size(137, 24);
            cb_PLCPortName.TabIndex = 67;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(40, 66);
            label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(55, 16);
            label11.TabIndex = 65;
            label11.Text = "端口号";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(40, 132);
            label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(55, 16);
            label15.TabIndex = 66;
            label15.Text = "波特率";
            // 
            // cb_PLCBaudRate
            // 
            cb_PLCBaudRate.FormattingEnabled = true;
            cb_PLCBaudRate.Items.AddRange(new object[] { "115200", "9600" });
            cb_PLCBaudRate.Location = new System.Drawing.Point(43, 156);
            cb_PLCBaudRate.Margin = new System.Windows.Forms.Padding(4);
            cb_PLCBaudRate.Name = "cb_PLCBaudRate";
            cb_PLCBaudRate.Size = new System.Drawing.Size(137, 24);
            cb_PLCBaudRate.TabIndex = 68;
            // 
            // lb_PLCCom_status
            // 
            lb_PLCCom_status.AutoSize = true;
            lb_PLCCom_status.Font = new System.Drawing.Font("宋体", 12F);
            lb_PLCCom_status.Location = new System.Drawing.Point(70, 237);
            lb_PLCCom_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lb_PLCCom_status.Name = "lb_PLCCom_status";
            lb_PLCCom_status.Size = new System.Drawing.Size(23, 16);
            lb_PLCCom_status.TabIndex = 69;
            lb_PLCCom_status.Text = "##";
            // 
            // bt_PLCConnect
            // 
            bt_PLCConnect.Location = new System.Drawing.Point(48, 275);
            bt_PLCConnect.Margin = new System.Windows.Forms.Padding(4);
            bt_PLCConnect.Name = "bt_PLCConnect";
            bt_PLCConnect.Size = new System.Drawing.Size(125, 45);
            bt_PLCConnect.TabIndex = 62;
            bt_PLCConnect.TabStop = false;
            bt_PLCConnect.Text = "连接串口";
            bt_PLCConnect.UseVisualStyleBackColor = true;
            bt_PLCConnect.Click += bt_PLCConnect_Click;
            // 
            // bt_PLCBreak
            // 
            bt_PLCBreak.Location = new System.Drawing.Point(48, 379);
            bt_PLCBreak.Margin = new System.Windows.Forms.Padding(4);
            bt_PLCBreak.Name = "bt_PLCBreak";
            bt_PLCBreak.Size = new System.Drawing.Size(125, 45);
            bt_PLCBreak.TabIndex = 63;
            bt_PLCBreak.Text = "断开连接";
            bt_PLCBreak.UseVisualStyleBackColor = true;
            bt_PLCBreak.Click += bt_PLCBreak_Click;
            // 
            // bt_PLCRefresh
            // 
            bt_PLCRefresh.Location = new System.Drawing.Point(48, 327);
            bt_PLCRefresh.Margin = new System.Windows.Forms.Padding(4);
            bt_PLCRefresh.Name = "bt_PLCRefresh";
            bt_PLCRefresh.Size = new System.Drawing.Size(125, 45);
            bt_PLCRefresh.TabIndex = 64;
            bt_PLCRefresh.Text = "刷新串口";
            bt_PLCRefresh.UseVisualStyleBackColor = true;
            bt_PLCRefresh.Click += bt_PLCRefresh_Click;
            // 
            // Form_PLCconnect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Color.LightBlue;
            ClientSize = new System.Drawing.Size(305, 517);
            Controls.Add(uiGroupBox9);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Form_PLCconnect";
            Text = "PLC通讯配置";
            Load += Form_PLCconnect_Load;
            uiGroupBox9.ResumeLayout(false);
            uiGroupBox9.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
