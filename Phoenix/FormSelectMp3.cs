/*
 * Lets the user pick a drive by its root folder. The list is filled once, when the dialog is
 * built, so drives that become ready later do not appear. OK closes with OK even when nothing is
 * selected, so the caller must check Drive for null.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Phoenix.Data;

namespace Phoenix
{
    /// <summary>
    /// Lists the ready drives; OK gives the chosen one in Drive.
    /// </summary>
    public class FormSelectMp3 : Form
    {
        private ListBox listBox1;

        public FormSelectMp3(MyDatabase dba)
        {
            listBox1 = new ListBox { Dock = DockStyle.Fill, Font = new Font("Verdana", 9F) };
            // Drives that are not ready, such as an empty card reader, are left out.
            listBox1.Items.AddRange(DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => d.RootDirectory.FullName).ToArray<object>());
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 88 };
            var cancel = new Button { Text = "Annulla", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 88 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(listBox1);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(360, 240);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Seleziona unità";
        }

        /// <summary>
        /// Builds a new DriveInfo from the selected root path, or gives null when nothing is
        /// selected.
        /// </summary>
        public DriveInfo Drive => listBox1.SelectedItem == null ? null : new DriveInfo((string)listBox1.SelectedItem);
    }
}
