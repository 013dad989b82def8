/*
 * Shows a modal dialog in place of MessageBox. One row holds an optional system icon and the text;
 * below it is one button for each DialogResult that the chosen MessageBoxButtons yields. Show
 * creates the dialog, shows it, disposes it and returns the button pressed. The form sizes itself
 * to its contents.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Phoenix
{
    /// <summary>
    /// A message box whose text is shown in FONT.
    /// </summary>
    public class MessageBoxEx : Form
    {
        /// <summary>
        /// A static field read when each box is built, so changing it affects only boxes shown
        /// afterwards.
        /// </summary>
        public static Font FONT = new Font("Verdana", 9f, FontStyle.Regular);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var f = new MessageBoxEx(text, caption, buttons, icon))
                return f.ShowDialog();
        }

        MessageBoxEx(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            BackColor = Color.Gainsboro;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(16);

            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            var row = new FlowLayoutPanel { AutoSize = true };
            // Error, Warning and Question get their own icons; None gets no icon; every other
            // value gets the information icon.
            Icon image = icon == MessageBoxIcon.Error ? SystemIcons.Error
                : icon == MessageBoxIcon.Warning ? SystemIcons.Warning
                : icon == MessageBoxIcon.Question ? SystemIcons.Question
                : icon == MessageBoxIcon.None ? null : SystemIcons.Information;
            if (image != null)
                row.Controls.Add(new PictureBox { Image = image.ToBitmap(), Size = new Size(36, 36) });
            // Trailing whitespace is trimmed, and lines wrap at 480 pixels.
            row.Controls.Add(new Label { Text = text.TrimEnd(), Font = FONT, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(8) });
            layout.Controls.Add(row);

            var buttonsRow = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            foreach (var dr in Buttons(buttons))
            {
                // Each button's caption is the enum name, such as "OK", "Cancel", "Yes" or "No".
                var b = new Button { Text = dr.ToString(), DialogResult = dr, Font = FONT, BackColor = SystemColors.Control };
                buttonsRow.Controls.Add(b);
                // The first button, OK or Yes, answers Enter.
                if (AcceptButton == null) AcceptButton = b;
                // Cancel or No answers Escape; a lone OK button has none.
                if (dr == DialogResult.Cancel || dr == DialogResult.No) CancelButton = b;
            }
            layout.Controls.Add(buttonsRow);
            Controls.Add(layout);
        }

        /// <summary>
        /// Only OKCancel and YesNo get two buttons; every other choice, YesNoCancel included, gets
        /// a single OK.
        /// </summary>
        static DialogResult[] Buttons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
