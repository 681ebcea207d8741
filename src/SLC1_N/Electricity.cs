/*
 * A WinForms dialog for editing leak-tester settings for four instruments, each with parameter
 * sets 1–10 in positive ("P") or negative ("N") pressure mode. The on-screen fields are the
 * working copy. ReadParametersJson and SetParametersJson move them to and from config.json, using
 * keys built from channel, mode, field name and set number. BtnUpload_Click packs them into one
 * Modbus register block for the selected LL28CHnclient, and BtnRead_Click fills them back from
 * that client's cached ArrRegister/ArrCoil. State is shared through the Form1.f1 singleton, and
 * PLC coils are reached only by raising Signal_PLC_WriteCoil.
 */
using EasyModbus;
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Electricity : Form
    {
        public Electricity()
        {
            InitializeComponent();
        }
        public delegate void MySignalHandler(int msg, bool mode);     // 写PLC内部线圈状态,msg表示线圈地址
        /// <summary>
        /// Raised for coils 1008–1011 on upload and 1012–1015 from the scan check boxes;
        /// Electricity_FormClosed clears it, so later raises do nothing.
        /// </summary>
        public event MySignalHandler Signal_PLC_WriteCoil;     // 定义一个Signal事件
        private void Electricity_Load(object sender, EventArgs e)
        {
            label90.Visible = false;
            tb_RelieveDelay.Visible = false;
            label104.Visible = false;
            // Setting these indexes from -1 to 0 can fire the SelectedIndexChanged handlers, which
            // load a set before the mode radios below are restored. The explicit
            // ReadParametersJson call further down reloads set 1 of instrument 1 with the restored
            // mode.
            cb_MachineNum.SelectedIndex = 0;
            cb_ParaNum.SelectedIndex = 0;

            // Roles are matched by exact string. The operator role loses every editable parameter
            // field, the save button and the buzzer box. Any role not listed here keeps whatever
            // the designer enabled.
            if (Form1.f1.User == "操作员")
            {
                chk_ChkBee.Enabled = false;
                bt_BtnKeep.Enabled = false;
                tb_FullTime.Enabled = false;
                tb_BalanTime.Enabled = false;
                tb_TestTime1.Enabled = false;
                tb_ExhaustTime.Enabled = false;
                tb_DelayTime1.Enabled = false;
                tb_DelayTime2.Enabled = false;
                tb_RelieveDelay.Enabled = false;
                tb_Evolume.Enabled = false;
                tb_FPtoplimit.Enabled = false;
                tb_FPlowlimit.Enabled = false;
                tb_BalanPreMax.Enabled = false;
                tb_BalanPreMin.Enabled = false;
                tb_Leaktoplimit.Enabled = false;
                tb_Leaklowlimit.Enabled = false;
                cb_PUnit.Enabled = false;
                cb_LUnit.Enabled = false;
            }
            // The engineer role can still edit delays, equivalent volume and balance pressures and
            // can save. The balance pressures are hidden, though, unless the role is the vendor
            // one checked next.
            if (Form1.f1.User == "工程师")
            {
                cb_PUnit.Enabled = false;
                cb_LUnit.Enabled = false;
                tb_FullTime.Enabled = false;
                tb_BalanTime.Enabled = false;
                tb_TestTime1.Enabled = false;
                tb_ExhaustTime.Enabled = false;
                tb_FPlowlimit.Enabled = false;
                tb_FPtoplimit.Enabled = false;
                tb_Leaktoplimit.Enabled = false;
                tb_Leaklowlimit.Enabled = false;
            }
            // The balance-pressure inputs and their labels are shown only to the vendor role.
            // Upload and save still read these hidden boxes, so they keep their loaded values.
            if (Form1.f1.User != "厂商")
            {
                label111.Visible = false;
                label112.Visible = false;
                label117.Visible = false;
                tb_BalanPreMax.Visible = false;
                tb_BalanPreMin.Visible = false;
                label116.Visible = false;
            }

            // Every method opens its own JsonConfig on the same file, so each read or write works
            // on that object rather than on shared state held by the form.
            JsonConfig config = new JsonConfig("config.json");
            tb_code1len.Text = config.GetValue<string>("CodeLength1", "9");
            tb_code2len.Text = config.GetValue<string>("CodeLength2", "9");
            tb_code3len.Text = config.GetValue<string>("CodeLength3", "9");
            tb_code4len.Text = config.GetValue<string>("CodeLength4", "9");

            // A null client counts as disconnected because of the ?. and ?? false. The scan check
            // boxes then stay at their designer default, and only the status label changes.
            if ((Form1.f1.HCPLC_client?.Connected ?? false))            // 客户端是否已连接
            {
                // The scan flags come from Form1's coil cache, not from config.json. Assigning a
                // different value raises CheckedChanged, which writes the coil again through
                // Signal_PLC_WriteCoil and stores the flag in config.json.
                chk_ch1saoma.Checked = Form1.f1.coilSaoma[0];
                chk_ch2saoma.Checked = Form1.f1.coilSaoma[1];
                chk_ch3saoma.Checked = Form1.f1.coilSaoma[2];
                chk_ch4saoma.Checked = Form1.f1.coilSaoma[3];

            }
            else
            {
                lb_PLCsaomamsg.Text = "PLC未连接";
                lb_PLCsaomamsg.ForeColor=Color.Red;
            }

            // Assigning Checked does not raise the radios' Click handler, so restoring the mode
            // here triggers no reload or config write.
            this.rbt_PpressureMode.Checked = config.GetValue<bool>("rbt_PpressureMode", true);
            this.rbt_NpressureMode.Checked = config.GetValue<bool>("rbt_NpressureMode", false);

            // Falls back to "P" when neither radio is checked. The same three-way choice is
            // repeated in BtnKeep_Click and the selection handlers.
            string ppOrn = "P";
            if (this.rbt_PpressureMode.Checked)
            {
                ppOrn = "P";
            }
            else if (this.rbt_NpressureMode.Checked)
            {
                ppOrn = "N";
            }
            ReadParametersJson("1", "1", ppOrn);

            // When the value changes, this assignment runs chk_ContinueTest_CheckedChanged, which
            // mirrors it into Form1.f1.m_ContinueTest and writes it back to config.
            this.chk_ContinueTest.Checked = config.GetValue<bool>("chk_ContinueTest", true);
            this.tb_ContinueTestCount.Enabled = this.chk_ContinueTest.Checked;
            // Setting Text runs tb_ContinueTestCount_TextChanged when the text changes, which
            // pushes the count to Form1.f1 and re-saves it.
            this.tb_ContinueTestCount.Text = config.GetValue<int>("tb_ContinueTestCount", 1).ToString();
        }

        private void BtnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                bt_BtnUpload.Enabled = false;
                // The relieve-delay box is hidden and forced to "0" before validation, so the
                // register at its position is always sent as 0.
                tb_RelieveDelay.Text = "0";
                // Only emptiness is checked here. Text that is not a number passes this test,
                // throws in the parsing below, and is reported by the catch block.
                if ((tb_FullTime.Text != "" && tb_BalanTime.Text != "" && tb_TestTime1.Text != "" && tb_ExhaustTime.Text != "" && tb_DelayTime1.Text != "" && tb_DelayTime2.Text != "" && tb_RelieveDelay.Text != "" && tb_Evolume.Text != ""
                    && cb_LUnit.Text != "" && cb_PUnit.Text != "" && tb_FPtoplimit.Text != "" && tb_FPlowlimit.Text != "" && tb_BalanPreMax.Text != "" && tb_BalanPreMin.Text != ""
                    && tb_Leaktoplimit.Text != "" && tb_Leaklowlimit.Text != "") == false)
                {
                    MessageBox.Show("输入参数格式不对");
                }
                else
                {
                    // Each float limit becomes two 16-bit words by Fun_SplitBytes, for example
                    // 1.0f gives [0, 16256], and both words go into the block in that order.
                    int[] TopLimitNum = Fun_SplitBytes(float.Parse(tb_FPtoplimit.Text));
                    int[] LowLimitNum = Fun_SplitBytes(float.Parse(tb_FPlowlimit.Text));
                    int[] BalanPreTopLimitNum = Fun_SplitBytes(float.Parse(tb_BalanPreMax.Text));
                    int[] BalanPreLowLimitNum = Fun_SplitBytes(float.Parse(tb_BalanPreMin.Text));
                    int[] LeakTopLimitNum = Fun_SplitBytes(float.Parse(tb_Leaktoplimit.Text));
                    int[] LeakLowLimitNum = Fun_SplitBytes(float.Parse(tb_Leaklowlimit.Text));
                    int[] EvolumeNum = Fun_SplitBytes(float.Parse(tb_Evolume.Text));

                    // The block is 23 registers in this order: four times scaled ×10, relieve
                    // delay, delay1, delay2, seven float pairs (fill max/min, balance max/min,
                    // leak max/min, volume), then the two unit indexes. BtnRead_Click reads the
                    // same layout at ArrRegister 6–9, 11–12, 13–25 (odd starts) and 27–28.
                    // Convert.ToInt32 rounds half to even, so 2.25 s becomes 22, not 23. Delay
                    // text must be an integer, because Convert.ToInt32(string) throws on "1.5".
                    int[] iArray = new int[] {   Convert.ToInt32(Convert.ToDouble(tb_FullTime.Text)*10), Convert.ToInt32(Convert.ToDouble(tb_BalanTime.Text) * 10), Convert.ToInt32(Convert.ToDouble(tb_TestTime1.Text) * 10),
                     Convert.ToInt32(Convert.ToDouble(tb_ExhaustTime.Text)*10),Convert.ToInt32(tb_RelieveDelay.Text), Convert.ToInt32(tb_DelayTime1.Text),Convert.ToInt32(tb_DelayTime2.Text),TopLimitNum[0],TopLimitNum[1],LowLimitNum[0],LowLimitNum[1],
                     BalanPreTopLimitNum[0],BalanPreTopLimitNum[1],BalanPreLowLimitNum[0],BalanPreLowLimitNum[1],LeakTopLimitNum[0],LeakTopLimitNum[1],LeakLowLimitNum[0],LeakLowLimitNum[1],EvolumeNum[0],EvolumeNum[1],
                    cb_PUnit.SelectedIndex,cb_LUnit.SelectedIndex};
                    // Index -1 (no selection) matches no case, so nothing is written and no
                    // message is shown.
                    switch (cb_MachineNum.SelectedIndex)
                    {
                        case 0:
                            // The whole block is written in one call starting at the InflationTime
                            // address, so the register order above must match the instrument's
                            // address map.
                            Form1.f1.LL28CH1client.writeRegisters((int)_28Addr.InflationTime, iArray);
                            //本地回路1【1008 】为可变负压回路；
                            Signal_PLC_WriteCoil?.Invoke(1008, this.rbt_NpressureMode.Checked);

                            break;
                        case 1:
                            Form1.f1.LL28CH2client.writeRegisters((int)_28Addr.InflationTime, iArray);
                            //本地回路2【1009 】为可变负压回路；
                            Signal_PLC_WriteCoil?.Invoke(1009, this.rbt_NpressureMode.Checked);
                            break;
                        case 2:
                            Form1.f1.LL28CH3client.writeRegisters((int)_28Addr.InflationTime, iArray);
                            //本地回路3【1010 】为可变负压回路；
                            Signal_PLC_WriteCoil?.Invoke(1010, this.rbt_NpressureMode.Checked);
                            break;
                        case 3:
                            Form1.f1.LL28CH4client.writeRegisters((int)_28Addr.InflationTime, iArray);
                            //本地回路4【1011 】为可变负压回路；
                            Signal_PLC_WriteCoil?.Invoke(1011, this.rbt_NpressureMode.Checked);
                            break;
                    }
                }
            }
            catch (Exception ERR)
            {
                // Parse errors, conversion errors and write failures all end here. Nothing is
                // written for that click, except the instrument write that may already have run
                // before a later failure.
                MessageBox.Show(ERR.Message);
                selnoviaLog.Instance.Error("参数界面上传异常,行号" + ERR.StackTrace + " ", ERR);
            }
            finally
            {
                // Runs on every path, so the button is re-enabled even after a validation message
                // or an exception.
                bt_BtnUpload.Enabled = true;
            }
        }

        public int[] Fun_SplitBytes(float value)    //1个float分割成两个short
        {
            // GetBytes uses the machine byte order. On little-endian hosts the first word holds
            // the low 16 bits of the IEEE-754 pattern and the second holds the high 16 bits. Each
            // word is returned as an int in 0–65535.
            byte[] data = BitConverter.GetBytes(value);
            return new int[] { BitConverter.ToUInt16(data, 0), BitConverter.ToUInt16(data, 2) };
        }
        private void BtnRead_Click(object sender, EventArgs e)
        {
            try
            {
                // Each block is chosen by the combo text "1"–"4" and reads from that client's
                // cached arrays, not from a fresh request. The values are as current as the
                // client's last poll.
                if (cb_MachineNum.Text == "1")
                {
                    // Dividing by 10.0 reverses the ×10 used on upload, so register value 25 is
                    // shown as 2.5.
                    tb_FullTime.Text = (Form1.f1.LL28CH1client.ArrRegister[6]/10.0).ToString();
                    tb_BalanTime.Text = (Form1.f1.LL28CH1client.ArrRegister[7] / 10.0).ToString();
                    tb_TestTime1.Text = (Form1.f1.LL28CH1client.ArrRegister[8] / 10.0).ToString(); ;
                    tb_ExhaustTime.Text = (Form1.f1.LL28CH1client.ArrRegister[9] / 10.0).ToString();
                    tb_DelayTime1.Text = Form1.f1.LL28CH1client.ArrRegister[11].ToString();
                    tb_DelayTime2.Text = Form1.f1.LL28CH1client.ArrRegister[12].ToString();
                    tb_Evolume.Text = Form1.f1.LL28CH1client.readFloat(25);

                    tb_FPtoplimit.Text = Form1.f1.LL28CH1client.readFloat(13);
                    tb_FPlowlimit.Text = Form1.f1.LL28CH1client.readFloat(15);
                    // A cached unit index outside the combo's item range throws and lands in the
                    // catch block, leaving the fields set so far updated. Changing the index also
                    // refreshes the unit labels through PUnit_TextChanged/LUnit_TextChanged.
                    cb_PUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH1client.ArrRegister[27]);
                    cb_LUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH1client.ArrRegister[28]);

                    tb_BalanPreMax.Text = Form1.f1.LL28CH1client.readFloat(17);
                    tb_BalanPreMin.Text = Form1.f1.LL28CH1client.readFloat(19);
                    tb_Leaktoplimit.Text = Form1.f1.LL28CH1client.readFloat(21);
                    tb_Leaklowlimit.Text = Form1.f1.LL28CH1client.readFloat(23);

                    // Coil 4 is the same coil chk_ChkBee_CheckedChanged writes. Changing Checked
                    // here writes the cached value straight back to the instrument.
                    chk_ChkBee.Checked = Form1.f1.LL28CH1client.ArrCoil[4];
                }
                if (cb_MachineNum.Text == "2")
                {
                    tb_FullTime.Text = (Form1.f1.LL28CH2client.ArrRegister[6] / 10.0).ToString();
                    tb_BalanTime.Text = (Form1.f1.LL28CH2client.ArrRegister[7] / 10.0).ToString();
                    tb_TestTime1.Text = (Form1.f1.LL28CH2client.ArrRegister[8] / 10.0).ToString(); ;
                    tb_ExhaustTime.Text = (Form1.f1.LL28CH2client.ArrRegister[9]/10.0).ToString();
                    tb_DelayTime1.Text = Form1.f1.LL28CH2client.ArrRegister[11].ToString();
                    tb_DelayTime2.Text = Form1.f1.LL28CH2client.ArrRegister[12].ToString();
                    tb_Evolume.Text = Form1.f1.LL28CH2client.readFloat(25);

                    tb_FPtoplimit.Text = Form1.f1.LL28CH2client.readFloat(13);
                    tb_FPlowlimit.Text = Form1.f1.LL28CH2client.readFloat(15);
                    cb_PUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH2client.ArrRegister[27]);
                    cb_LUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH2client.ArrRegister[28]);
                    {
                        tb_BalanPreMax.Text = Form1.f1.LL28CH2client.readFloat(17);
                        tb_BalanPreMin.Text = Form1.f1.LL28CH2client.readFloat(19);
                        tb_Leaktoplimit.Text = Form1.f1.LL28CH2client.readFloat(21);
                        tb_Leaklowlimit.Text = Form1.f1.LL28CH2client.readFloat(23);
                    }

                    chk_ChkBee.Checked = Form1.f1.LL28CH2client.ArrCoil[4];
                }
                if (cb_MachineNum.Text == "3")
                {
                    tb_FullTime.Text = (Form1.f1.LL28CH3client.ArrRegister[6]/10.0).ToString();
                    tb_BalanTime.Text = (Form1.f1.LL28CH3client.ArrRegister[7] /10.0).ToString();
                    tb_TestTime1.Text = (Form1.f1.LL28CH3client.ArrRegister[8]/10.0).ToString();
                    tb_ExhaustTime.Text = (Form1.f1.LL28CH3client.ArrRegister[9]/10.0).ToString();
                    tb_DelayTime1.Text = Form1.f1.LL28CH3client.ArrRegister[11].ToString();
                    tb_DelayTime2.Text = Form1.f1.LL28CH3client.ArrRegister[12].ToString();
                    tb_Evolume.Text = Form1.f1.LL28CH3client.readFloat(25);

                    tb_FPtoplimit.Text = Form1.f1.LL28CH3client.readFloat(13);
                    tb_FPlowlimit.Text = Form1.f1.LL28CH3client.readFloat(15);
                    cb_PUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH3client.ArrRegister[27]);
                    cb_LUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH3client.ArrRegister[28]);
                    {
                        tb_BalanPreMax.Text = Form1.f1.LL28CH3client.readFloat(17);
                        tb_BalanPreMin.Text = Form1.f1.LL28CH3client.readFloat(19);
                        tb_Leaktoplimit.Text = Form1.f1.LL28CH3client.readFloat(21);
                        tb_Leaklowlimit.Text = Form1.f1.LL28CH3client.readFloat(23);
                    }

                    chk_ChkBee.Checked = Form1.f1.LL28CH3client.ArrCoil[4];
                }
                if (cb_MachineNum.Text == "4")
                {
                    tb_FullTime.Text = (Form1.f1.LL28CH4client.ArrRegister[6]/10.0).ToString();
                    tb_BalanTime.Text = (Form1.f1.LL28CH4client.ArrRegister[7] / 10.0).ToString();
                    tb_TestTime1.Text =( Form1.f1.LL28CH4client.ArrRegister[8]/10.0).ToString(); ;
                    tb_ExhaustTime.Text = (Form1.f1.LL28CH4client.ArrRegister[9]/10.0).ToString();
                    tb_DelayTime1.Text = Form1.f1.LL28CH4client.ArrRegister[11].ToString();
                    tb_DelayTime2.Text = Form1.f1.LL28CH4client.ArrRegister[12].ToString();
                    tb_Evolume.Text = Form1.f1.LL28CH4client.readFloat(25);

                    tb_FPtoplimit.Text = Form1.f1.LL28CH4client.readFloat(13);
                    tb_FPlowlimit.Text = Form1.f1.LL28CH4client.readFloat(15);
                    cb_PUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH4client.ArrRegister[27]);
                    cb_LUnit.SelectedIndex = Convert.ToInt32(Form1.f1.LL28CH4client.ArrRegister[28]);
                    {
                        tb_BalanPreMax.Text = Form1.f1.LL28CH4client.readFloat(17);
                        tb_BalanPreMin.Text = Form1.f1.LL28CH4client.readFloat(19);
                        tb_Leaktoplimit.Text = Form1.f1.LL28CH4client.readFloat(21);
                        tb_Leaklowlimit.Text = Form1.f1.LL28CH4client.readFloat(23);
                    }

                    chk_ChkBee.Checked = Form1.f1.LL28CH4client.ArrCoil[4];
                }

            }
            catch (Exception ERR)
            {
                MessageBox.Show(ERR.Message);
                selnoviaLog.Instance.Error("参数界面读取异常,行号" + ERR.StackTrace + " ", ERR);
            }
        }

        private void BtnKeep_Click(object sender, EventArgs e)
        {
            string ppOrn = "P";
            if (rbt_PpressureMode.Checked)
            {
                ppOrn = "P";
            }
            else if (rbt_NpressureMode.Checked)
            {
                ppOrn = "N";
            }
            // cb_MachineNum only ever holds "1"–"4", because MachineNum_KeyPress blocks typing, so
            // this conversion sees a listed value whenever an item is selected.
            SetParametersJson(Convert.ToInt32(cb_MachineNum.Text), cb_ParaNum.Text, ppOrn);
        }

        private void SetParametersJson(int CH, string i,string PorN)
        {
            JsonConfig config = new JsonConfig("config.json");
            // Keys join channel, mode, field name and set number, for example channel 2, mode "N",
            // set "3" gives "2Nfulltime3". ReadParametersJson rebuilds the same keys, so the field
            // names must match exactly in both methods. The params_number entry is written but
            // never read back in this form.
            config.SetValue(string.Format("{0}", CH) + PorN + "params_number" + i, cb_ParaNum.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "paraname" + i, tb_ParaName.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "fulltime" + i, tb_FullTime.Text);
            config.SetValue(string.Format("{0}",CH) + PorN + "balantime" + i, tb_BalanTime.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "testtime1" + i, tb_TestTime1.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "exhausttime" + i, tb_ExhaustTime.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "delaytime1" + i, tb_DelayTime1.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "delaytime2" + i, tb_DelayTime2.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "relievedelay" + i, tb_RelieveDelay.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "evolume" + i, tb_Evolume.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "fptoplimit" + i, tb_FPtoplimit.Text);
            config.SetValue(string.Format("{0}", CH) + PorN + "fplowlimit" + i, tb_FPlowlimit.Text);
            {
                config.SetValue(string.Format("{0}", CH) + PorN + "balanpremax" + i, tb_BalanPreMax.Text);
                config.SetValue(string.Format("{0}", CH) + PorN + "balanpremin" + i, tb_BalanPreMin.Text);
                config.SetValue(string.Format("{0}", CH) + PorN + "leaktoplimit" + i, tb_Leaktoplimit.Text);
                config.SetValue(string.Format("{0}", CH) + PorN + "leaklowlimit" + i, tb_Leaklowlimit.Text);
            }
            // Units are stored as combo indexes, not unit text, so reordering the combo items
            // would change the meaning of saved sets.
            config.SetValue(string.Format("{0}", CH) + PorN + "punit" + i, cb_PUnit.SelectedIndex);
            config.SetValue(string.Format("{0}", CH) + PorN + "lunit" + i, cb_LUnit.SelectedIndex);
            config.SetValue(string.Format("{0}", CH) + PorN + "bee" + i, chk_ChkBee.Checked);
            // The opmode radios are hidden, so this key is written only when ReadParametersJson
            // has checked one of them. If neither is checked, the key is not written.
            if (rbt_OpeningMode.Checked)
            {
                config.SetValue(string.Format("{0}", CH) + PorN + "opmode" + i, false);
            }
            else if (rbt_VolumeMode.Checked)
            {
                config.SetValue(string.Format("{0}", CH) + PorN + "opmode" + i, true);
            }

            // All config keys are written before these conversions. Text that fails Convert
            // therefore leaves config.json updated but the in-memory parameters partly changed,
            // with the exception escaping the click handler. GetYiqiParam takes only channel and
            // mode, so the live object holds whichever set was saved last, whatever its number.
            Form1.f1.GetYiqiParam(CH, PorN).fulltime = Convert.ToDouble(tb_FullTime.Text);
            Form1.f1.GetYiqiParam(CH, PorN).balantime = Convert.ToDouble(tb_BalanTime.Text);
            Form1.f1.GetYiqiParam(CH,PorN).testtime1= Convert.ToDouble(tb_TestTime1.Text);
            Form1.f1.GetYiqiParam(CH,PorN).exhausttime= Convert.ToDouble(tb_ExhaustTime.Text);
            Form1.f1.GetYiqiParam(CH,PorN).delaytime1= Convert.ToInt32(tb_DelayTime1.Text);
            Form1.f1.GetYiqiParam(CH, PorN).delaytime2 = Convert.ToInt32(tb_DelayTime2.Text);
            Form1.f1.GetYiqiParam(CH, PorN).relievedelay = Convert.ToInt32(tb_RelieveDelay.Text);
            Form1.f1.GetYiqiParam(CH,PorN).evolume=Convert.ToDouble(tb_Evolume.Text);
            Form1.f1.GetYiqiParam(CH,PorN).fptoplimit= Convert.ToDouble(tb_FPtoplimit.Text);
            Form1.f1.GetYiqiParam(CH,PorN).fplowlimit= Convert.ToDouble(tb_FPlowlimit.Text);
            Form1.f1.GetYiqiParam(CH,PorN).balanpremax= Convert.ToDouble(tb_BalanPreMax.Text);
            Form1.f1.GetYiqiParam(CH,PorN).balanpremin= Convert.ToDouble(tb_BalanPreMin.Text);
            Form1.f1.GetYiqiParam(CH, PorN).leaktoplimit = Convert.ToDouble(tb_Leaktoplimit.Text);
            Form1.f1.GetYiqiParam(CH, PorN).leaklowlimit = Convert.ToDouble(tb_Leaklowlimit.Text);
            Form1.f1.GetYiqiParam(CH,PorN).punit = cb_PUnit.SelectedIndex;
            Form1.f1.GetYiqiParam(CH,PorN).lunit = cb_LUnit.SelectedIndex;
            Form1.f1.GetYiqiParam(CH, PorN).opmode = rbt_VolumeMode.Checked;

        }
        private void ReadParametersJson(string CH, string i,string PorN)
        {
            JsonConfig config = new JsonConfig("config.json");
            // A missing key yields "0" for every text field. Nothing stored is validated, so bad
            // text only shows up on upload or save.
            tb_ParaName.Text = config.GetValue<string>(CH + PorN + "paraname" + i, "0");
            tb_FullTime.Text = config.GetValue<string>(CH + PorN + "fulltime" + i, "0");
            tb_BalanTime.Text = config.GetValue<string>(CH + PorN + "balantime" + i, "0");
            tb_TestTime1.Text = config.GetValue<string>(CH+PorN + "testtime1" + i, "0");
            tb_ExhaustTime.Text = config.GetValue<string>(CH + PorN + "exhausttime" + i, "0");
            tb_DelayTime1.Text = config.GetValue<string>(CH + PorN + "delaytime1" + i, "0");
            tb_DelayTime2.Text = config.GetValue<string>(CH + PorN + "delaytime2" + i, "0");
            tb_RelieveDelay.Text = config.GetValue<string>(CH + PorN + "relievedelay" + i, "0");
            tb_Evolume.Text = config.GetValue<string>(CH + PorN + "evolume" + i, "0");
            tb_FPtoplimit.Text = config.GetValue<string>(CH + PorN + "fptoplimit" + i, "0");
            tb_FPlowlimit.Text = config.GetValue<string>(CH + PorN + "fplowlimit" + i, "0");
            {
                tb_BalanPreMax.Text = config.GetValue<string>(CH + PorN + "balanpremax" + i, "0");
                tb_BalanPreMin.Text = config.GetValue<string>(CH + PorN + "balanpremin" + i, "0");
                tb_Leaktoplimit.Text = config.GetValue<string>(CH + PorN + "leaktoplimit" + i, "0");
                tb_Leaklowlimit.Text = config.GetValue<string>(CH + PorN + "leaklowlimit" + i, "0");
            }
            // The default unit index 1 is "KPa" in both unit lists.
            cb_PUnit.SelectedIndex = config.GetValue<int>(CH + PorN + "punit" + i, 1);
            cb_LUnit.SelectedIndex = config.GetValue<int>(CH + PorN + "lunit" + i, 1);
            // When the value changes, this assignment runs chk_ChkBee_CheckedChanged, so loading a
            // saved set also writes the buzzer coil to the selected instrument.
            chk_ChkBee.Checked=config.GetValue<bool>(CH+PorN+"bee" + i, false);
            // False selects the opening-mode radio and true selects the volume-mode radio. A set
            // with no saved key therefore lands on opening mode.
            bool OpMode = config.GetValue<bool>(CH + PorN + "opmode" + i, false);
            if (OpMode == false)
            {
                rbt_OpeningMode.Checked = true;
            }
            else if (OpMode == true)
            {
                rbt_VolumeMode.Checked = true;
            }
        }

        private void MachineNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every key press so the combo text can change only through selecting a
            // listed item.
            e.Handled = true;
        }

        private void MachineNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ppOrn = "P";
            if (this.rbt_PpressureMode.Checked)
            {
                ppOrn = "P";
            }
            else if (this.rbt_NpressureMode.Checked)
            {
                ppOrn = "N";
            }
            // Switching instrument reloads that instrument's saved set for the current parameter
            // number and mode. Unsaved edits on screen are replaced.
            ReadParametersJson(cb_MachineNum.Text, cb_ParaNum.Text, ppOrn);
        }

        private void ParaNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ppOrn = "P";
            if (this.rbt_PpressureMode.Checked)
            {
                ppOrn = "P";
            }
            else if (this.rbt_NpressureMode.Checked)
            {
                ppOrn = "N";
            }
            // Mirrors MachineNum_SelectedIndexChanged for the parameter-number combo, using the
            // same key inputs.
            ReadParametersJson(cb_MachineNum.Text, cb_ParaNum.Text, ppOrn);
        }

        private void SaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ERR)
            {
                MessageBox.Show(ERR.Message);
            }

        }
        private void Electricity_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Setting the event field to null inside its own class drops every subscriber, so
            // handlers that outlive the form are no longer called.
            Signal_PLC_WriteCoil = null;
        }

        private void bt_savelen_Click(object sender, EventArgs e)
        {
            // Form1's text boxes receive the lengths as plain text, with no numeric check.
            Form1.f1.tb_CH1codeLeng.Text= tb_code1len.Text;
            Form1.f1.tb_CH2codeLeng.Text = tb_code2len.Text;
            Form1.f1.tb_CH3codeLeng.Text = tb_code3len.Text;
            Form1.f1.tb_CH4codeLeng.Text = tb_code4len.Text;

            // Only the first two scanner clients receive a codeLength, and only if they exist.
            // Lengths 3 and 4 reach Form1's text boxes and config alone. Non-numeric text throws
            // here, after Form1's boxes are already updated and before config is saved.
            if (Form1.f1.saomaClient1 != null) Form1.f1.saomaClient1.codeLength = Convert.ToInt32(tb_code1len.Text);
            if (Form1.f1.saomaClient2 != null) Form1.f1.saomaClient2.codeLength = Convert.ToInt32(tb_code2len.Text);

            JsonConfig config = new JsonConfig("config.json");
            config.SetValue("CodeLength1", tb_code1len.Text);
            config.SetValue("CodeLength2", tb_code2len.Text);
            config.SetValue("CodeLength3", tb_code3len.Text);
            config.SetValue("CodeLength4", tb_code4len.Text);

        }

        private void chk_ch1saoma_CheckedChanged(object sender, EventArgs e)
        {
            // Channel 1 scanning maps to PLC coil 1012, and channels 2–4 use 1013–1015 in the
            // handlers below. The coil is written before the flag is saved.
            if (chk_ch1saoma.Checked)
            {
                Signal_PLC_WriteCoil?.Invoke(1012, true);

            }
            else
            {
                Signal_PLC_WriteCoil?.Invoke(1012, false);
            }

            JsonConfig config = new JsonConfig("config.json");
            // This saved flag is not read back on load; Load uses Form1.f1.coilSaoma when the PLC
            // is connected.
            config.SetValue("chk_ch1saoma", chk_ch1saoma.Checked);
        }

        private void chk_ch2saoma_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_ch2saoma.Checked)
            {
                Signal_PLC_WriteCoil?.Invoke(1013, true);

            }
            else
            {
                Signal_PLC_WriteCoil?.Invoke(1013, false);
            }

            JsonConfig config = new JsonConfig("config.json");
            config.SetValue("chk_ch2saoma", chk_ch2saoma.Checked);
        }

        private void chk_ch3saoma_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_ch3saoma.Checked)
            {
                Signal_PLC_WriteCoil?.Invoke(1014, true);

            }
            else
            {
                Signal_PLC_WriteCoil?.Invoke(1014, false);
            }

            JsonConfig config = new JsonConfig("config.json");
            config.SetValue("chk_ch3saoma", chk_ch3saoma.Checked);
        }

        private void chk_ch4saoma_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_ch4saoma.Checked)
            {
                Signal_PLC_WriteCoil?.Invoke(1015, true);
            }
            else
            {
                Signal_PLC_WriteCoil?.Invoke(1015, false);
            }

            JsonConfig config = new JsonConfig("config.json");
            config.SetValue("chk_ch4saoma", chk_ch4saoma.Checked);
        }

        private void PUnit_TextChanged(object sender, EventArgs e)
        {
            // Both pressure-unit labels next to the fill and balance fields follow the combo text,
            // including when it is set by code during load or read.
            lb_PUnit1.Text = cb_PUnit.Text;
            lb_PUnit2.Text = cb_PUnit.Text;
        }

        private void LUnit_TextChanged(object sender, EventArgs e)
        {
            lb_LUnit1.Text = cb_LUnit.Text;
            lb_LUnit2.Text = cb_LUnit.Text;
        }

        private void chk_ChkBee_CheckedChanged(object sender, EventArgs e)
        {
            // The buzzer coil is written as soon as the box changes, without needing upload or
            // save. This also applies to changes made by code, and it uses whichever instrument is
            // selected at that moment.
            switch (cb_MachineNum.SelectedIndex)
            {
                case 0:
                    Form1.f1.LL28CH1client.writeCoil("4", chk_ChkBee.Checked);
                    break;
                case 1:
                    Form1.f1.LL28CH2client.writeCoil("4", chk_ChkBee.Checked);
                    break;
                case 2:
                    Form1.f1.LL28CH3client.writeCoil("4", chk_ChkBee.Checked);
                    break;
                case 3:
                    Form1.f1.LL28CH4client.writeCoil("4", chk_ChkBee.Checked);
                    break;
            }
        }

        private void rbt_PpressureModeOr_NpressureMode_Click(object sender, EventArgs e)
        {
            // Both branches compute the mode from the radio now checked and reload the current
            // instrument and set in that mode. On-screen edits made in the previous mode are
            // discarded unless they were saved.
            if (this.rbt_PpressureMode.Checked)
            {

                string ppOrn = "P";
                if (this.rbt_PpressureMode.Checked)
                {
                    ppOrn = "P";
                }
                else if (this.rbt_NpressureMode.Checked)
                {
                    ppOrn = "N";
                }
                ReadParametersJson(cb_MachineNum.Text, cb_ParaNum.Text, ppOrn);
                
            }
            else if (this.rbt_NpressureMode.Checked)
            {
                string ppOrn = "P";
                if (this.rbt_PpressureMode.Checked)
                {
                    ppOrn = "P";
                }
                else if (this.rbt_NpressureMode.Checked)
                {
                    ppOrn = "N";
                }
                ReadParametersJson(cb_MachineNum.Text, cb_ParaNum.Text, ppOrn);
            }
            // Both radio flags are saved so Load can restore the mode. They are written even when
            // the click did not change the selection.
            JsonConfig config = new JsonConfig("config.json");
            config.SetValue("rbt_PpressureMode", this.rbt_PpressureMode.Checked);
            config.SetValue("rbt_NpressureMode", this.rbt_NpressureMode.Checked);
   
        }

        private void chk_ContinueTest_CheckedChanged(object sender, EventArgs e)
        {
            // Form1 reads m_ContinueTest directly, so the change takes effect at once, before it
            // is saved to config.
            Form1.f1.m_ContinueTest = this.chk_ContinueTest.Checked;
            this.tb_ContinueTestCount.Enabled = this.chk_ContinueTest.Checked;

            JsonConfig config = new JsonConfig("config.json");
            config.SetValue("chk_ContinueTest", this.chk_ContinueTest.Checked);
        }

        private void tb_ContinueTestCount_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored so clearing the field while typing does not throw. Any other
            // non-integer text makes Convert.ToInt32 throw inside this handler.
            if (string.IsNullOrEmpty(this.tb_ContinueTestCount.Text))
                return;

            // The count goes to Form1 first and is saved as an int afterwards. Load reads it back
            // with GetValue<int> and a default of 1.
            Form1.f1.m_ContinueTestCount = Convert.ToInt32(this.tb_ContinueTestCount.Text);

            JsonConfig config = new JsonConfig("config.json");
            config.SetValue("tb_ContinueTestCount", Convert.ToInt32(this.tb_ContinueTestCount.Text));
        }
    }
}
