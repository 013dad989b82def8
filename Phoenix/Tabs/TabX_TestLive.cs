/*
 * Polls a connected device and paints its state onto the labels built by the designer half of this
 * control. The Load handler gathers the per-bit labels into three arrays and creates a 200 ms
 * timer, and OnEnter starts it. On each tick the control sends a GPIO status request and, only
 * when that succeeds, a channel status request followed by a time request. The answers are shown
 * as label colours and text. OnLeave stops the timer, and OnComIO can swap the link used by later
 * ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Phoenix.Data;
using Phoenix.IOMsg;

namespace Phoenix.Tabs {

  public partial class TabX_TestLive : UserControl, ITab {

    MyDatabase _dba;
    ICom _com;
    Timer _update;
    /// <summary>
    /// Index x of each array is driven by bit x of the matching mask, so lblI1 shows bit 0 and
    /// lblI8 shows bit 7.
    /// </summary>
    Label[] _I = new Label[8];
    Label[] _S = new Label[8];
    Label[] _U = new Label[8];

    public TabX_TestLive() {
      InitializeComponent();
    }

    /// <summary>
    /// Only this constructor hooks Load, so only here do the arrays get filled and the timer get
    /// created before OnEnter needs it.
    /// </summary>
    public TabX_TestLive(MyDatabase dba, ICom com) {
      InitializeComponent();
      _dba = dba;
      _com = com;
      Load += TabX_TestLive_Load;
    }

    void TabX_TestLive_Load(object sender, EventArgs e) {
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

      // Input and output cells show their 1-based number, while the second-row cells start as "-"
      // until the first status arrives.
      for (int i = 0; i < 8; i++) {
        _I[i].Text = (i + 1).ToString();
        _S[i].Text = "-";
        _U[i].Text = (i + 1).ToString();
      }

      _update = new Timer();
      _update.Interval = 200;
      _update.Tick += new EventHandler(_update_Tick);
    }

    /// <summary>
    /// Stopping before the requests and starting again afterwards makes the 200 ms wait count from
    /// the end of each update, so a slow reply delays the next poll instead of queueing ticks.
    /// </summary>
    void _update_Tick(object sender, EventArgs e) {
      _update.Stop();

      // Channel and time are requested only after a successful GPIO reply. A failed call leaves
      // every label showing its last values.
      if (UpdateGpioStatus()) {
        UpdateChanStatus();
      }

      _update.Start();
    }


    /// <summary>
    /// Returns false without touching any label when the request fails. Otherwise it recolours
    /// every input, second-row, output and tamper cell from the reply masks.
    /// </summary>
    bool UpdateGpioStatus() {
      xCmd_Get_Gpio_Status cmd = new xCmd_Get_Gpio_Status();
      if (!_com.MsgSndRcv(cmd, 500, 1)) {
        return false;
      }

      string txt = "";

      for (int x = 0; x < _I.Length; x++) {
        txt = string.Format("Ingresso {0}\n", x);

        // A set bit turns the cell red. For example, Inputs_Alarms = 0x05 has bits 0 and 2 set, so
        // lblI1 and lblI3 turn red and the other six stay Gainsboro.
        if ((cmd.Inputs_Alarms & (1 << x)) != 0) {
          txt = txt + " - Allarme";
          _I[x].ForeColor = Color.White;
          _I[x].BackColor = Color.Red;
        }
        else {
          txt = txt + " - Regolare";
          _I[x].ForeColor = Color.White;
          _I[x].BackColor = Color.Gainsboro;
        }

        // A set bit here marks the second-row cell red with "M", and a clear bit restores "-".
        if ((cmd.Inputs_Cables & (1 << x)) != 0) {
          _S[x].ForeColor = Color.White;
          _S[x].BackColor = Color.Red;
          _S[x].Text = "M";
        }
        else {
          txt = txt + " - Sabotaggio";
          _S[x].ForeColor = Color.White;
          _S[x].BackColor = Color.Gainsboro;
          _S[x].Text = "-";
        }
      }

      for (int x = 0; x < _U.Length; x++) {
        // Output bits use Gold rather than red, so a set bit 3 highlights lblU4.
        if ((cmd.Outputs & (1 << x)) != 0) {
          _U[x].ForeColor = Color.White;
          _U[x].BackColor = Color.Gold;
        }
        else {
          _U[x].ForeColor = Color.White;
          _U[x].BackColor = Color.Gainsboro;
        }
      }


      // Only bit 0 of Flags is read, and it drives the tamper label.
      if ((cmd.Flags & 0x01) != 0) {
        lblTAM.ForeColor = Color.White;
        lblTAM.BackColor = Color.Red;
      }
      else {
        lblTAM.ForeColor = Color.White;
        lblTAM.BackColor = Color.Gainsboro;
      }

      return true;
    }

    /// <summary>
    /// The time request is sent only after the channel reply has been painted, so a time failure
    /// still leaves fresh modem and LAN values but an old lblTIM.
    /// </summary>
    bool UpdateChanStatus() {

      xCmd_Get_Chan_Status cmd = new xCmd_Get_Chan_Status();
      if (!_com.MsgSndRcv(cmd, 500, 1)) {
        return false;
      }


      UpdateModem(cmd);
      UpdateLan(cmd);

      xCmd_Get_Time ctl = new xCmd_Get_Time();
      if (!_com.MsgSndRcv(ctl, 500, 1)) {
        return false;
      }

      lblTIM.Text = ctl.HwTime.ToString();

      return true;
    }

    void UpdateModem(xCmd_Get_Chan_Status cmd) {

      string Ip = "-";
      string Sim = "-";
      string Csq = "-";
      string Cops = "-";


      lblG1.Text = cmd.ModStatus.ToString();

      // Any status value not listed falls to default and shows red, the same colour used for Boh.
      switch (cmd.ModStatus) {

        default:
          lblG1.ForeColor = Color.White;
          lblG1.BackColor = Color.Red;
          break;

        // Only the Off case also resets lblG2's colours. No other case changes that label's
        // colours.
        case ChanStatus.Off:
          lblG1.ForeColor = SystemColors.ControlText;
          lblG1.BackColor = Color.Gainsboro;
          lblG2.ForeColor = SystemColors.ControlText;
          lblG2.BackColor = Color.Gainsboro;
          break;

        case ChanStatus.Init:
          lblG1.ForeColor = SystemColors.ControlText;
          lblG1.BackColor = Color.Gainsboro;
          break;

        case ChanStatus.Ready:
          lblG1.ForeColor = SystemColors.ControlText;
          lblG1.BackColor = Color.Gold;
          break;

        case ChanStatus.Connect:
          lblG1.ForeColor = Color.White;
          lblG1.BackColor = Color.DarkGreen;
          break;

        case ChanStatus.Online:
          lblG1.ForeColor = Color.White;
          lblG1.BackColor = Color.FromArgb(1, 86, 124);
          break;

        case ChanStatus.Offline:
          lblG1.ForeColor = Color.White;
          lblG1.BackColor = Color.Black;
          break;

        case ChanStatus.Boh:
          lblG1.ForeColor = Color.White;
          lblG1.BackColor = Color.Red;
          break;
      }

      Ip = cmd.ModIp;
      Sim = cmd.ModSim.ToString();
      Csq = cmd.ModCsq.ToString();
      Cops = cmd.ModCops.ToString();

      // Only Sim.Ready gives a neutral cell. Every other SIM value is shown red.
      switch (cmd.ModSim) {

        default:
          lblG3.ForeColor = Color.White;
          lblG3.BackColor = Color.Red;
          break;

        case Phoenix.IOMsg.Sim.Ready:
          lblG3.ForeColor = SystemColors.ControlText;
          lblG3.BackColor = Color.Gainsboro;
          break;
      }


      // All four texts are rewritten on every reply, whatever the status case above.
      lblG2.Text = Ip;
      lblG3.Text = Sim;
      lblG4.Text = Csq;
      lblG5.Text = Cops;

    }

    void UpdateLan(xCmd_Get_Chan_Status cmd) {


      lblL1.Text = cmd.LanStatus.ToString();

      switch (cmd.LanStatus) {

        default:
          lblL1.ForeColor = Color.White;
          lblL1.BackColor = Color.Red;
          break;

        case ChanStatus.Off:
          lblL1.ForeColor = SystemColors.ControlText;
          lblL1.BackColor = Color.Gainsboro;
          break;

        case ChanStatus.Init:
          lblL1.ForeColor = SystemColors.ControlText;
          lblL1.BackColor = Color.Gainsboro;
          break;

        case ChanStatus.Ready:
          lblL1.ForeColor = SystemColors.ControlText;
          lblL1.BackColor = Color.Gold;
          break;

        case ChanStatus.Connect:
          lblL1.ForeColor = Color.White;
          lblL1.BackColor = Color.DarkGreen;
          break;

        case ChanStatus.Online:
          lblL1.ForeColor = Color.White;
          lblL1.BackColor = Color.FromArgb(1, 86, 124);
          break;

        case ChanStatus.Offline:
          lblL1.ForeColor = Color.White;
          lblL1.BackColor = Color.Black;
          break;

        case ChanStatus.Boh:
          lblL1.ForeColor = Color.White;
          lblL1.BackColor = Color.Red;
          break;
      }


      lblL2.Text = cmd.LanIp;
      // Bit 0 clear means no link, whatever bit 1 says. With bit 0 set, bit 1 picks the speed:
      // 0x01 gives "10Mbps", 0x03 gives "100Mbps", and 0x02 gives "Down".
      if ((cmd.LanLinkPh & 0x01) == 0) { lblL3.Text = "Down"; }
      else if ((cmd.LanLinkPh & 0x02) == 0) { lblL3.Text = "10Mbps"; }
      else { lblL3.Text = "100Mbps"; }

      Label LB;

      // Each of the six alarm cells turns red when its LanAlarms flag is set and returns to
      // neutral when it is clear, so every reply fully repaints them.
      LB = lblL4;
      if ((cmd.LanAlarms & LanAlarms.Hw) != 0) {
        LB.ForeColor = Color.White;
        LB.BackColor = Color.Red;
      }
      else {
        LB.ForeColor = SystemColors.ControlText;
        LB.BackColor = Color.Gainsboro;
      }

      LB = lblL5;
      if ((cmd.LanAlarms & LanAlarms.LinkUp) != 0) {
        LB.ForeColor = Color.White;
        LB.BackColor = Color.Red;
      }
      else {
        LB.ForeColor = SystemColors.ControlText;
        LB.BackColor = Color.Gainsboro;
      }

      LB = lblL6;
      if ((cmd.LanAlarms & LanAlarms.Dhcp) != 0) {
        LB.ForeColor = Color.White;
        LB.BackColor = Color.Red;
      }
      else {
        LB.ForeColor = SystemColors.ControlText;
        LB.BackColor = Color.Gainsboro;
      }

      LB = lblL7;
      if ((cmd.LanAlarms & LanAlarms.Dns1) != 0) {
        LB.ForeColor = Color.White;
        LB.BackColor = Color.Red;
      }
      else {
        LB.ForeColor = SystemColors.ControlText;
        LB.BackColor = Color.Gainsboro;
      }

      LB = lblL8;
      if ((cmd.LanAlarms & LanAlarms.Connect1) != 0) {
        LB.ForeColor = Color.White;
        LB.BackColor = Color.Red;
      }
      else {
        LB.ForeColor = SystemColors.ControlText;
        LB.BackColor = Color.Gainsboro;
      }

      LB = lblL9;
      if ((cmd.LanAlarms & LanAlarms.NoAck1) != 0) {
        LB.ForeColor = Color.White;
        LB.BackColor = Color.Red;
      }
      else {
        LB.ForeColor = SystemColors.ControlText;
        LB.BackColor = Color.Gainsboro;
      }

    }


    #region Interfaccia ITab:
    /// <summary>
    /// The new link is used from the next tick onward, because every request reads _com when it is
    /// sent.
    /// </summary>
    public void OnComIO(ICom com) {
      _com = com;
    }

    /// <summary>
    /// The timer is started before ReInit, and the first poll comes one interval later rather than
    /// immediately.
    /// </summary>
    public bool OnEnter() {
      _update.Start();
      ReInit();
      return true;
    }

    /// <summary>
    /// Stopping the timer here halts polling while the tab is not shown, and a later OnEnter
    /// resumes it.
    /// </summary>
    public bool OnLeave() {
      _update.Stop();
      ReSave();
      return true;
    }

    /// <summary>
    /// The stored database is not read by any code in this control.
    /// </summary>
    public bool ReLoad(MyDatabase dba) {
      _dba = dba;
      ReInit();
      return true;
    }

    public bool ReInit() {
      return true;
    }

    public bool ReSave() {
      return true;
    }

    #endregion


  }
}
