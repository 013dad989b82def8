/*
 * Shows a device's live input, output and channel state by polling it over the ICom link and
 * repainting labels from the returned bit masks. Load builds the label arrays declared in the
 * designer part and creates the timer. OnEnter starts the timer and OnLeave stops it, so Load must
 * have run before OnEnter. Each tick first requests GPIO status and, only if that succeeds,
 * channel status for the modem and LAN. F10 shows or hides a panel of queue counters and the raw
 * state name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Phoenix.Data;
using Phoenix.IOMsg;


namespace Phoenix.Tabs
{
    public partial class TabX_TestLive2 : UserControl, ITab
    {
        /// <summary>
        /// Used only to print cmd.Status by name in label2; members count up from Idle = 0, so a
        /// Status of 3 prints "GoOnline". A value outside the list prints as its number.
        /// </summary>
        enum STAT { Idle = 0, Ready, SelChan, GoOnline, SiaOnline, PsxOnline, GoOffline, SmsVoc }

        MyDatabase _dba;
        ICom _com;
        Timer _update;

        /// <summary>
        /// Only builds the controls: Load is not hooked here, so the label arrays and the timer
        /// stay unset.
        /// </summary>
        public TabX_TestLive2()
        {
            InitializeComponent();
        }

        public TabX_TestLive2(MyDatabase dba, ICom com)
        {
            InitializeComponent();
            _dba = dba;
            _com = com;

            // Array wiring and timer creation wait for Load, when the designer controls exist.
            Load += TabX_TestLive2_Load;
        }

        void TabX_TestLive2_Load(object sender, EventArgs e)
        {
            // Index i holds the label for bit i of the device masks, so bit 0 maps to lblI1 and
            // bit 7 to lblI8.
            _I[0] = lblI1;
            _I[1] = lblI2;
            _I[2] = lblI3;
            _I[3] = lblI4;
            _I[4] = lblI5;
            _I[5] = lblI6;
            _I[6] = lblI7;
            _I[7] = lblI8;
            _S[0] = lblS1;
            _S[1] = lblS2;
            _S[2] = lblS3;
            _S[3] = lblS4;
            _S[4] = lblS5;
            _S[5] = lblS6;
            _S[6] = lblS7;
            _S[7] = lblS8;
            _U[0] = lblU1;
            _U[1] = lblU2;
            _U[2] = lblU3;
            _U[3] = lblU4;
            _U[4] = lblU5;
            _U[5] = lblU6;
            _U[6] = lblU7;
            _U[7] = lblU8;

            // Inputs and outputs start with their 1-based number and cable labels with "-". On
            // each poll the output text becomes "C" or "A", while the input numbers stay.
            for (int i = 0; i < 8; i++)
            {
                _I[i].Text = (i + 1).ToString();
                _S[i].Text = "-";
                _U[i].Text = (i + 1).ToString();
            }

            // The timer is created but not started; OnEnter starts it.
            _update = new Timer();
            _update.Interval = 200;
            _update.Tick += _update_Tick;

            // The counters panel starts hidden, and the KeyDown handler below toggles it.
            panel1.Visible = false;
            KeyDown += TabX_TestLive2_KeyDown;
        }

        private void TabX_TestLive2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F10)
            {
                panel1.Visible = !panel1.Visible;
            }
        }

        void _update_Tick(object sender, EventArgs e)
        {
            // Stopping the timer for the whole exchange means the 200 ms gap counts from the end
            // of one poll, not its start. If GPIO status fails, channel labels keep their last
            // values.
            _update.Stop();

            if (Update_Gpio_Status())
            {
                Update_Chan_Status();
            }
            _update.Start();
        }

        bool Update_Gpio_Status()
        {
            xCmd_Get_Gpio_Status cmd = new xCmd_Get_Gpio_Status();

            // On failure nothing is repainted and the tick skips the channel request.
            if (!_com.MsgSndRcv(cmd, 500, 1))
            {
                return false;
            }

            float val;

            // Bit i of Inputs_Alarms paints input i red, and bit i of Inputs_Cables marks cable
            // label i "M". For example, Inputs_Alarms = 0x05 turns lblI1 and lblI3 red and leaves
            // the rest grey.
            for (int i = 0; i < _I.Length; i++)
            {
                if ((cmd.Inputs_Alarms & (1 << i)) != 0)
                {
                    _I[i].ForeColor = Color.White;
                    _I[i].BackColor = Color.Red;
                }
                else
                {
                    _I[i].ForeColor = Color.Black;
                    _I[i].BackColor = Color.Gainsboro;
                }

                if ((cmd.Inputs_Cables & (1 << i)) != 0)
                {
                    _S[i].ForeColor = Color.White;
                    _S[i].BackColor = Color.Red;
                    _S[i].Text = "M";
                }
                else
                {
                    _S[i].ForeColor = Color.Black;
                    _S[i].BackColor = Color.Gainsboro;
                    _S[i].Text = "-";
                }
            }
            // ClosedOutputs sets the letter and Outputs sets the colour, separately. Outputs =
            // 0x02 with ClosedOutputs = 0x03 shows "C" on outputs 1 and 2, and only output 2 gold.
            for (int i = 0; i < _U.Length; i++)
            {
                if ((cmd.ClosedOutputs & (1 << i)) != 0)
                {
                    _U[i].Text = "C";
                }
                else
                {
                    _U[i].Text = "A";
                }

                if ((cmd.Outputs & (1 << i)) != 0)
                {
                    _U[i].ForeColor = Color.Black;
                    _U[i].BackColor = Color.Gold;
                }
                else
                {
                    _U[i].ForeColor = Color.Black;
                    _U[i].BackColor = Color.Gainsboro;
                }
            }

            // Flags bits 0, 1, 2, 3 and 5 are shown; bit 0x10 has no label here.
            SetAlarmLabel(lblTAM, cmd.Flags & 1);
            SetAlarmLabel(lblVIN1, cmd.Flags & 2);
            SetAlarmLabel(lblVIN2, cmd.Flags & 4);
            SetAlarmLabel(lblCRC, cmd.Flags & 8);
            SetAlarmLabel(lblMAN, cmd.Flags & 0x20); // Manutenzione

            // Averaged reading to volts: with Media_VIn1 = 500, 500*32*92 = 1,472,000, /100 =
            // 14,720, /1000 = 14.72, shown as "14.7 V".
            val = (cmd.Media_VIn1 * 32 * 92) / 100;
            val /= 1000;
            lblAdc1.Text = val.ToString("F1") + " V";
            val = (cmd.Media_VIn2 * 32 * 92) / 100;
            val /= 1000;
            lblAdc2.Text = val.ToString("F1") + "V";

            return true;
        }

        bool Update_Chan_Status()
        {
            // Same request pattern as the GPIO poll. The tick ignores this return value, so a
            // failure just leaves the modem, LAN and counter labels as they were.
            xCmd_Get_Chan_Status cmd = new xCmd_Get_Chan_Status();

            if (!_com.MsgSndRcv(cmd, 500, 1))
            {
                return false;
            }

            Update_Chan_Status_Mod(cmd);
            Update_Chan_Status_Lan(cmd);

            // Queue counters, visible only while panel1 is shown.
            lblSend.Text = cmd.QSend.ToString();
            lblSrv1.Text = cmd.QSrv1.ToString();
            lblSrv2.Text = cmd.QSrv2.ToString();
            lblCSms.Text = cmd.QCSms.ToString();
            lblUSms.Text = cmd.QUSms.ToString();
            lblUVoc.Text = cmd.QUVoc.ToString();

            label2.Text = ((STAT)cmd.Status).ToString();

            return true;
        }

        void Update_Chan_Status_Mod(xCmd_Get_Chan_Status cmd)
        {
            // The label text is the ChanStatus name, and the colour groups states: grey for
            // Off/Init/Continue, gold Ready, green Connect/Disconnect, blue Online, black Offline,
            // red for anything else.
            lblMod1.Text = cmd.ModStatus.ToString();
            switch (cmd.ModStatus)
            {
                case ChanStatus.Off:
                case ChanStatus.Init:
                case ChanStatus.Continue:
                    lblMod1.ForeColor = SystemColors.ControlText;
                    lblMod1.BackColor = Color.Gainsboro;
                    break;

                case ChanStatus.Ready:
                    lblMod1.ForeColor = SystemColors.ControlText;
                    lblMod1.BackColor = Color.Gold;
                    break;

                case ChanStatus.Connect:
                case ChanStatus.Disconnect:
                    lblMod1.ForeColor = Color.White;
                    lblMod1.BackColor = Color.DarkGreen;
                    break;

                case ChanStatus.Online:
                    lblMod1.ForeColor = Color.White;
                    lblMod1.BackColor = Color.FromArgb(1, 86, 124);
                    break;

                case ChanStatus.Offline:
                    lblMod1.ForeColor = Color.White;
                    lblMod1.BackColor = Color.Black;
                    break;

                default:
                    lblMod1.ForeColor = Color.White;
                    lblMod1.BackColor = Color.Red;
                    break;
            }

            lblMod2.Text = cmd.ModIp;
            // A ModCsq of 0 or 99 is shown as "-"; any other value is printed as a number.
            if (cmd.ModCsq == 0 || cmd.ModCsq == 99)
            {
                lblMod3.Text = "-";
            }
            else
            {
                lblMod3.Text = cmd.ModCsq.ToString();
            }

            // Ready and Init are shown on grey; Pin, Puk, Assente and any unlisted value get red,
            // with unlisted ones reading "Errore".
            switch (cmd.ModSim)
            {
                case Sim.Ready:
                    lblMod4.Text = "Ready";
                    lblMod4.ForeColor = SystemColors.ControlText;
                    lblMod4.BackColor = Color.Gainsboro;
                    break;

                case Sim.Pin:
                    lblMod4.Text = "Pin";
                    lblMod4.ForeColor = Color.White;
                    lblMod4.BackColor = Color.Red;
                    break;
                case Sim.Puk:
                    lblMod4.Text = "Puk";
                    lblMod4.ForeColor = Color.White;
                    lblMod4.BackColor = Color.Red;
                    break;
                case Sim.Assente:
                    lblMod4.Text = "Assente";
                    lblMod4.ForeColor = Color.White;
                    lblMod4.BackColor = Color.Red;
                    break;
                case Sim.Init:
                    lblMod4.Text = "-";
                    lblMod4.ForeColor = SystemColors.ControlText;
                    lblMod4.BackColor = Color.Gainsboro;
                    break;
                default:
                    lblMod4.Text = "Errore";
                    lblMod4.ForeColor = Color.White;
                    lblMod4.BackColor = Color.Red;
                    break;
            }
            // Zero is shown as "-"; any other value is printed as a number.
            if (cmd.ModCops == 0)
            {
                lblMod5.Text = "-";
            }
            else
            {
                lblMod5.Text = cmd.ModCops.ToString();
            }

            // Bit 0x08 has no label. Bits 0x20/0x40 feed the Server 1 column and 0x80/0x100 the
            // Server 2 column.
            SetAlarmLabel(lblModA1, (int)cmd.ModAlarms & 1);
            SetAlarmLabel(lblModA2, (int)cmd.ModAlarms & 2);
            SetAlarmLabel(lblModA3, (int)cmd.ModAlarms & 4);
            SetAlarmLabel(lblModA5, (int)cmd.ModAlarms & 0x10);
            SetAlarmLabel(lblModA6_1, (int)cmd.ModAlarms & 0x20);
            SetAlarmLabel(lblModA7_1, (int)cmd.ModAlarms & 0x40);
            SetAlarmLabel(lblModA6_2, (int)cmd.ModAlarms & 0x80);
            SetAlarmLabel(lblModA7_2, (int)cmd.ModAlarms & 0x100);
        }

        void Update_Chan_Status_Lan(xCmd_Get_Chan_Status cmd)
        {
            lblLan1.Text = cmd.LanStatus.ToString();
            // Unlike the modem switch, Disconnect is not listed here, so it falls to the red
            // default.
            switch (cmd.LanStatus)
            {
                case ChanStatus.Off:
                case ChanStatus.Init:
                case ChanStatus.Continue:
                    lblLan1.ForeColor = SystemColors.ControlText;
                    lblLan1.BackColor = Color.Gainsboro;
                    break;

                case ChanStatus.Ready:
                    lblLan1.ForeColor = SystemColors.ControlText;
                    lblLan1.BackColor = Color.Gold;
                    break;

                case ChanStatus.Connect:
                    lblLan1.ForeColor = Color.White;
                    lblLan1.BackColor = Color.DarkGreen;
                    break;

                case ChanStatus.Online:
                    lblLan1.ForeColor = Color.White;
                    lblLan1.BackColor = Color.FromArgb(1, 86, 124);
                    break;

                case ChanStatus.Offline:
                    lblLan1.ForeColor = Color.White;
                    lblLan1.BackColor = Color.Black;
                    break;

                default:
                    lblLan1.ForeColor = Color.White;
                    lblLan1.BackColor = Color.Red;
                    break;
            }

            lblLan2.Text = cmd.LanIp;
            // Bit 0 clear means Down whatever bit 1 holds; otherwise bit 1 picks the speed. 0x03
            // gives 100Mbps, 0x01 gives 10Mbps and 0x02 gives Down.
            if ((cmd.LanLinkPh & 0x01) == 0)
            {
                lblLan3.Text = "Down";
            }
            else if ((cmd.LanLinkPh & 0x02) == 0)
            {
                lblLan3.Text = "10Mbps";
            }
            else
            {
                lblLan3.Text = "100Mbps";
            }

            // All ten low bits are shown: 0x10–0x40 in the Server 1 column and 0x80–0x200 in the
            // Server 2 column.
            SetAlarmLabel(lblLanA1, (int)cmd.LanAlarms & 1);
            SetAlarmLabel(lblLanA2, (int)cmd.LanAlarms & 2);
            SetAlarmLabel(lblLanA3, (int)cmd.LanAlarms & 4);
            SetAlarmLabel(lblLanA4, (int)cmd.LanAlarms & 8);
            SetAlarmLabel(lblLanA5_1, (int)cmd.LanAlarms & 0x10);
            SetAlarmLabel(lblLanA6_1, (int)cmd.LanAlarms & 0x20);
            SetAlarmLabel(lblLanA7_1, (int)cmd.LanAlarms & 0x40);
            SetAlarmLabel(lblLanA5_2, (int)cmd.LanAlarms & 0x80);
            SetAlarmLabel(lblLanA6_2, (int)cmd.LanAlarms & 0x100);
            SetAlarmLabel(lblLanA7_2, (int)cmd.LanAlarms & 0x200);
        }

        /// <summary>
        /// Callers pass the masked value rather than 0/1, so any nonzero result, such as Flags
        /// &amp; 0x20 = 32, counts as set.
        /// </summary>
        void SetAlarmLabel(Label lbl, int alarm)
        {
            if (alarm != 0)
            {
                lbl.ForeColor = Color.White;
                lbl.BackColor = Color.Red;
            }
            else
            {
                lbl.ForeColor = Color.Black;
                lbl.BackColor = Color.Gainsboro;
            }
        }

        public void OnComIO(ICom com)
        {
            // Swaps the link in place; the next tick sends through the new one.
            _com = com;
        }

        public bool OnEnter()
        {
            // Polling starts here and runs until OnLeave. ReInit does no work and returns true.
            _update.Start();
            ReInit();
            return true;
        }

        public bool OnLeave()
        {
            // Stopping the timer ends polling while the tab is not shown.
            _update.Stop();
            ReSave();
            return true;
        }

        public bool ReLoad(MyDatabase dba)
        {
            // Stores the new database and runs ReInit, which returns true without doing anything
            // else.
            _dba = dba;
            ReInit();
            return true;
        }

        public bool ReInit()
        {
            return true;
        }

        public bool ReSave()
        {
            return true;
        }

    }
}
