/*
 * Turns operator button presses into coil-write requests: every handler raises
 * Signal_PLC_WriteCoil with a coil number and an on/off value, and the subscriber does the actual
 * write. Each channel owns three consecutive coils starting at 1020 + 3 × (channel − 1), used for
 * rail extend, rail retract, then cylinder. Rail buttons are hold-to-run jogs that write true on
 * mouse down and false on mouse up. Each cylinder has separate press and lift buttons that write
 * true or false on click, and the coil stays in that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form_PLCcontrol : Form
    {
        /// <summary>
        /// Carries the coil number, 1020 to 1031 on this form, and the value to write, where true
        /// means on.
        /// </summary>
        public delegate void MySignalHandler(int msg, bool mode);
        /// <summary>
        /// Raised on the UI thread from the button handlers. With no subscriber the ?.Invoke calls
        /// do nothing, but the jog buttons still change colour.
        /// </summary>
        public event MySignalHandler Signal_PLC_WriteCoil;
        public Form_PLCcontrol()
        {
            InitializeComponent();
        }

        private void Form_PLCcontrol_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Blue on white shows the coil is being held on. The matching MouseUp handler restores the
        /// colours and writes false, so the rail moves only while the button is down. Space or
        /// Enter on a focused jog button raises Click, not these mouse events, so it writes
        /// nothing.
        /// </summary>
        private void bt_M1020_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1020.BackColor = Color.DodgerBlue;
            bt_M1020.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1020, true);
        }

        private void bt_M1020_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1020.BackColor = Color.LightGray;
            bt_M1020.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1020, false);
        }

        private void bt_M1021_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1021.BackColor = Color.DodgerBlue;
            bt_M1021.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1021, true);
        }

        private void bt_M1021_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1021.BackColor = Color.LightGray;
            bt_M1021.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1021, false);
        }

        /// <summary>
        /// Click fires once the button is released. The coil then stays true until the lift button
        /// writes false, and a second press simply repeats the same write.
        /// </summary>
        private void bt_M1022_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1022, true);
        }

        /// <summary>
        /// Writes the same coil, 1022, as the press button but with false, so one coil holds the
        /// cylinder's state.
        /// </summary>
        private void bt_M1022_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1022, false);
        }
        /// <summary>
        /// CH2 uses coils 1023 to extend, 1024 to retract and 1025 for the cylinder, with the same
        /// hold-to-run pattern as CH1.
        /// </summary>
        private void bt_M1023_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1023.BackColor = Color.DodgerBlue;
            bt_M1023.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1023, true);
        }

        private void bt_M1023_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1023.BackColor = Color.LightGray;
            bt_M1023.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1023, false);
        }

        private void bt_M1024_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1024.BackColor = Color.DodgerBlue;
            bt_M1024.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1024, true);
        }

        private void bt_M1024_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1024.BackColor = Color.LightGray;
            bt_M1024.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1024, false);
        }

        private void bt_M1025_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1025, true);
        }

        private void bt_M1025_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1025, false);
        }

        private void bt_M1026_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1026.BackColor = Color.DodgerBlue;
            bt_M1026.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1026, true);
        }

        private void bt_M1026_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1026.BackColor = Color.LightGray;
            bt_M1026.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1026, false);
        }
        /// <summary>
        /// CH3 starts at 1020 + 3 × 2 = 1026 for extend, so this handler's 1027 is retract and 1028
        /// is the cylinder.
        /// </summary>
        private void bt_M1027_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1027.BackColor = Color.DodgerBlue;
            bt_M1027.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1027, true);
        }
        private void bt_M1027_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1027.BackColor = Color.LightGray;
            bt_M1027.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1027, false);
        }

        private void bt_M1028_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1028, true);
        }

        private void bt_M1028_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1028, false);
        }

        private void bt_M1029_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1029.BackColor = Color.DodgerBlue;
            bt_M1029.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1029, true);
        }

        private void bt_M1029_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1029.BackColor = Color.LightGray;
            bt_M1029.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1029, false);
        }
        private void bt_M1030_MouseDown(object sender, MouseEventArgs e)
        {
            bt_M1030.BackColor = Color.DodgerBlue;
            bt_M1030.ForeColor = Color.White;
            Signal_PLC_WriteCoil?.Invoke(1030, true);
        }
        private void bt_M1030_MouseUp(object sender, MouseEventArgs e)
        {
            bt_M1030.BackColor = Color.LightGray;
            bt_M1030.ForeColor = Color.Black;
            Signal_PLC_WriteCoil?.Invoke(1030, false);
        }

        private void bt_M1031_down_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1031, true);
        }

        private void bt_M1031_up_Click(object sender, EventArgs e)
        {
            Signal_PLC_WriteCoil?.Invoke(1031, false);
        }

        /// <summary>
        /// Clearing the event drops every subscriber at once, so a closed window can raise no more
        /// writes. A new window must be subscribed afresh.
        /// </summary>
        private void Form_PLCcontrol_FormClosing(object sender, FormClosingEventArgs e)
        {
            Signal_PLC_WriteCoil = null;
        }
    }
}
