/*
 * Provides WinForms helpers that select combo-box items with a fallback and set scroll bars and
 * numeric spinners with clamping, plus a device login flow. LoopEnterPin first checks the channel
 * with CheckIsOpen. It then tries the PIN already stored in MyDatabase through TargetLogin, and
 * only then prompts with FormEnterPin until a PIN is accepted or the user cancels. TargetLogin
 * writes the granted AccessLevel and AccessPin into the shared MyDatabase, so later calls can
 * reuse a PIN that worked.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading;
using Phoenix.IOMsg;

namespace Phoenix.Data
{
    public class Utility
    {
        public static void SetCbo(ComboBox cbo, int index)
        {
            try
            {
                // Clearing the sign bit makes a negative index non-negative, so -1 becomes
                // int.MaxValue. That value is out of range and throws, and the catch then selects
                // item 0 instead of leaving the box with no selection.
                index &= int.MaxValue;
                cbo.SelectedIndex = index;
            }
            catch
            {
                cbo.SelectedIndex = 0;
            }
        }

        public static void SetCbo(ComboBox cbo, string value)
        {
            for (var i = 0; i < cbo.Items.Count; i++)
            {
                // Items are matched by their ToString text and the first match wins. If no item
                // matches, item 0 is selected.
                if (cbo.Items[i].ToString() == value)
                {
                    cbo.SelectedIndex = i;
                    return;
                }
            }
            cbo.SelectedIndex = 0;
        }

        public static void SetVsb(VScrollBar bar, int min, int max, int value)
        {
            if (min != bar.Minimum)
                bar.Minimum = min;
            if (max != bar.Maximum)
                bar.Maximum = max;

            // Bounds are updated first so the clamp uses the new range. For example, with min 0
            // and max 100, a value of 150 becomes 100 and -5 becomes 0.
            if (value <= bar.Minimum)
                bar.Value = bar.Minimum;
            else if (value > bar.Maximum)
                bar.Value = bar.Maximum;
            else
                bar.Value = value;
        }

        public static void SetNum(NumericUpDown num, decimal min, decimal max, decimal value)
        {
            if (min != num.Minimum)
                num.Minimum = min;
            if (max != num.Maximum)
                num.Maximum = max;

            // NumericUpDown throws when Value is set outside Minimum..Maximum, so the value is
            // clamped first, the same way as in SetVsb.
            if (value <= num.Minimum)
                num.Value = num.Minimum;
            else if (value > num.Maximum)
                num.Value = num.Maximum;
            else
                num.Value = value;
        }

        public static bool CheckIsOpen(ICom com)
        {
            if (com.IsOpen() == false)
            {
                var sb = new StringBuilder();
                sb.AppendLine("Canale di comunicazione non disponibile");

                MessageBoxEx.FONT = new Font("Verdana", 9f, FontStyle.Regular);
                MessageBoxEx.Show(sb.ToString(), "Info...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public static bool TargetLogin(MyDatabase dba, ICom com, string pin, Access access)
        {
            xCmd_Service_Login xCmd_login = new xCmd_Service_Login(pin);
            // When the exchange fails, the access level is reset to L0_Nessuno. A reply with too
            // low a level returns false and leaves dba unchanged.
            if (com.MsgSndRcv(xCmd_login, 500, 1) == false)
            {
                dba.AccessLevel = Access.L0_Nessuno;
                return false;
            }
            else
            {
                // Relies on the ordering of the Access enum: any level equal to or above the
                // requested one is accepted.
                if (xCmd_login.AccessLevel >= access)
                {
                    dba.AccessLevel = xCmd_login.AccessLevel;
                    dba.AccessPin = pin;
                    return true;
                }
            }

            return false;
        }

        public static bool LoopEnterPin(MyDatabase _dba, ICom _com, Access access)
        {
            if (Utility.CheckIsOpen(_com) == false)
            {
                return false;
            }

            // The stored PIN is tried silently, and the dialog appears only when it is rejected.
            if (TargetLogin(_dba, _com, _dba.AccessPin, access) == false)
            {
                using var pinForm = new FormEnterPin(_dba, _com, access);
                while (true)
                {
                    var dr = pinForm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        if (TargetLogin(_dba, _com, pinForm.Pin, access) == true)
                        {
                            break;
                        }
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                    // This is reached when a PIN is rejected or the dialog closes with a result
                    // other than OK or Cancel. The form is flagged as wrong and there is a 500 ms
                    // pause before it is shown again.
                    pinForm.Errato(true);
                    Thread.Sleep(500);
                }
            }
            return true;
        }

    }

}
