/*
 * Only collects the link settings; Form1.Collegamento reads Udp, PortName or LocalPort, and
 * BaudRate after OK and opens the link itself. The USB choice is checked at start.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Phoenix.Forms.SerialLink
{
    /// <summary>
    /// Picks the link to the device: the USB serial line (port name and baud rate) or UDP (the
    /// local port the device sends to).
    /// </summary>
    public class FormSerialLink : Form
    {
        private RadioButton rbtUsb;
        private RadioButton rbtUdp;
        private ComboBox cboPort;
        private ComboBox cboBaud;
        private NumericUpDown numUdp;

        public FormSerialLink()
        {
            rbtUsb = new RadioButton { Text = "USB", Location = new Point(16, 12), Checked = true, AutoSize = true };
            cboPort = new ComboBox { Location = new Point(96, 10), Width = 220 };
            cboPort.Items.AddRange(SerialPort.GetPortNames());
            // The first port found is preselected. The box stays editable, so a name that is not
            // listed can be typed in.
            if (cboPort.Items.Count > 0) cboPort.SelectedIndex = 0;
            cboBaud = new ComboBox { Location = new Point(324, 10), Width = 90, DropDownStyle = ComboBoxStyle.DropDownList };
            cboBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            // DropDownList with an item always selected, so BaudRate is never null and is always
            // one of the listed rates; 115200 is the default.
            cboBaud.SelectedItem = "115200";
            rbtUdp = new RadioButton { Text = "UDP", Location = new Point(16, 44), AutoSize = true };
            // Ports 1 to 65535 can be chosen; the default is 5000.
            numUdp = new NumericUpDown { Location = new Point(96, 42), Width = 90, Minimum = 1, Maximum = 65535, Value = 5000 };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, 80), Size = new Size(88, 24) };
            var cancel = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel, Location = new Point(326, 80), Size = new Size(88, 24) };
            Controls.AddRange(new Control[] { rbtUsb, cboPort, cboBaud, rbtUdp, numUdp, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(430, 116);
            Font = new Font("Verdana", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Collegamento";
        }

        /// <summary>
        /// Setting checks one radio button; since both sit in the same container, the other one
        /// unchecks.
        /// </summary>
        public bool Udp { get => rbtUdp.Checked; set => (value ? rbtUdp : rbtUsb).Checked = true; }
        public string PortName { get => cboPort.Text; set => cboPort.Text = value; }
        public string BaudRate => (string)cboBaud.SelectedItem;
        /// <summary>
        /// The setter throws FormatException for text that is not a number, and
        /// ArgumentOutOfRangeException for a value outside 1-65535.
        /// </summary>
        public string LocalPort { get => numUdp.Value.ToString(); set => numUdp.Value = decimal.Parse(value); }
    }
}
