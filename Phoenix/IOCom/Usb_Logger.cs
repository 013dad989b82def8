using System;
using System.Drawing;
using System.Windows.Forms;

namespace Phoenix.IOCom
{
	/// <summary>
	/// A window that lists the serial traffic of one Usb link with its time: "Tx" and "Rx" frames
	/// as hex, "--" the device's debug lines. Append may be called from the serial receive thread.
	/// </summary>
	public class Usb_Logger : Form
	{
		DataGridView dgv1;
		Button button1;

		public Usb_Logger(Usb com)
		{
			dgv1 = new DataGridView();
			button1 = new Button();
			dgv1.Dock = DockStyle.Fill;
			dgv1.ReadOnly = true;
			dgv1.RowHeadersVisible = false;
			dgv1.AllowUserToAddRows = false;
			dgv1.AllowUserToDeleteRows = false;
			dgv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dgv1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dgv1.Columns.Add("TIME", "Time");
			dgv1.Columns.Add("TYPE", "Tipo");
			dgv1.Columns.Add("MSG", "Data");
			dgv1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dgv1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dgv1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			button1.Text = "Clear";
			button1.Dock = DockStyle.Top;
			button1.Click += (s, e) => dgv1.Rows.Clear();
			Controls.Add(dgv1);
			Controls.Add(button1);
			Font = new Font("Verdana", 8.25F);
			ClientSize = new Size(933, 450);
			Text = "Usb_Logger " + com.Settings;
		}

		public int Count => dgv1.Rows.Count;

		public void Append(string type, byte[] data)
		{
			Append(type, BitConverter.ToString(data).Replace('-', ' '));
		}

		public void Append(string type, string text)
		{
			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() => Append(type, text)));
				return;
			}
			// As in Udp_Logger, past 1000 rows the log starts again.
			if (dgv1.Rows.Count > 1000)
				dgv1.Rows.Clear();
			int i = dgv1.Rows.Add(DateTime.Now.ToString("HH:mm:ss:fff"), type, text);
			dgv1.Rows[i].DefaultCellStyle.ForeColor = type == "Tx" ? Color.Blue : type == "Rx" ? Color.Green : Color.Gray;
			try
			{
				dgv1.FirstDisplayedScrollingRowIndex = i;
			}
			catch (Exception)
			{
			}
		}
	}
}
