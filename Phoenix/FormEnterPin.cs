/*
 * Collects one PIN. The label names the level, and the box hides its text and takes up to eight
 * characters. The red wrong-PIN line starts hidden. On each showing the old text is selected, so a
 * retry types over it. Enter presses OK and Escape presses Annulla.
 */
using System.Drawing;
using System.Windows.Forms;
using Phoenix.Data;
using Phoenix.IOMsg;

namespace Phoenix
{
    /// <summary>
    /// Asks for the PIN of the access level given; Utility.LoopEnterPin tries it on the device and
    /// shows the dialog again, with Errato(true), while it is refused.
    /// </summary>
    public class FormEnterPin : Form
    {
        private TextBox textBox1;
        private Label label1;
        private Label label2;
        private Button button1;
        private Button button3;

        public FormEnterPin(MyDatabase dba, ICom com, Access access)
        {
            InitializeComponent();
            label1.Text = access == Access.L3_Installatore ? "Pin Installatore" : "Pin " + access;
            Errato(false);
            Shown += (s, e) => { textBox1.SelectAll(); textBox1.Focus(); };
        }

        public string Pin => textBox1.Text;

        public void Errato(bool show)
        {
            label2.Visible = show;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.button1 = new Button();
            this.button3 = new Button();
            this.label1.Font = new Font("Verdana", 9F);
            this.label1.Location = new Point(24, 16);
            this.label1.Size = new Size(180, 22);
            this.textBox1.Font = new Font("Verdana", 9F);
            this.textBox1.Location = new Point(208, 14);
            this.textBox1.Size = new Size(120, 22);
            this.textBox1.MaxLength = 8;
            this.textBox1.UseSystemPasswordChar = true;
            this.label2.Font = new Font("Verdana", 9F);
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(24, 44);
            this.label2.Size = new Size(304, 20);
            this.label2.Text = "Pin ERRATO";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.button1.BackColor = Color.Gainsboro;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.ForeColor = Color.FromArgb(1, 86, 124);
            this.button1.Location = new Point(112, 72);
            this.button1.Size = new Size(88, 22);
            this.button1.Text = "OK";
            this.button1.DialogResult = DialogResult.OK;
            this.button3.BackColor = Color.Gainsboro;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.ForeColor = Color.FromArgb(1, 86, 124);
            this.button3.Location = new Point(240, 72);
            this.button3.Size = new Size(88, 22);
            this.button3.Text = "Annulla";
            this.button3.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.button1;
            this.CancelButton = this.button3;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(352, 108);
            this.Controls.AddRange(new Control[] { label1, textBox1, label2, button1, button3 });
            this.Font = new Font("Verdana", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Accesso";
        }
    }
}
