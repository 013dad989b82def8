/*
 * Shows UDP traffic with one device in a grid and sends that device status and output requests
 * through the Udp object given to the constructor. UdpRx and UdpTx receive each message with its
 * endpoint and keep or drop it according to the KeepAlive, Udp and Psx checkboxes. Messages that
 * are kept go to the Add overloads, which turn byte arrays into spaced hex and append one coloured
 * row per call. The button handlers are wired only when the form loads, and they build requests
 * from the device fields held on the Udp object before handing them to MsgPsxSnd. The Ack checkbox
 * is mirrored into Udp.Ack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Phoenix.IOCom
{
	/// <summary>
	/// A window that logs UDP traffic for one device and sends status, activate and deactivate
	/// requests through the Udp object it is given.
	/// </summary>
	public class Udp_Logger : Form
	{
		/// <summary>
		/// Shared with the caller: the buttons read and advance its device fields, and the Ack
		/// checkbox writes to it.
		/// </summary>
		Udp _com;
		DataTable dt;
		private TableLayoutPanel tableLayoutPanel1;
		private DataGridView dgv1;
		private Panel panel1;
		private Button btnAttiva;
		private Button btnStato;
		private Button button1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Column2;
		private CheckBox chkRxKeep;
		private CheckBox chkPsxMsg;
		private CheckBox chkUdpMsg;
		private Button btnDisattiva;
		private NumericUpDown numericUpDown2;
		private CheckBox chkUdpAck;

		/// <summary>
		/// With no Udp given, _com stays null and the Load handler is not attached, so the buttons
		/// are never wired.
		/// </summary>
		public Udp_Logger() 
		{
			InitializeComponent();
		}
		/// <summary>
		/// Only this constructor attaches the Load handler, so the button and checkbox wiring and
		/// the five-column grid wait until the window first loads.
		/// </summary>
		public Udp_Logger(Udp com) 
		{
			InitializeComponent();
			_com = com;
			Load += Udp_Logger_Load;
		}
		private void Udp_Logger_Load(object sender, EventArgs e)
		{
			// Load runs once per form, so each handler is attached once and a click sends one
			// request.
			button1.Click += Button1_Click;
			btnStato.Click += BtnStato_Click;
			btnAttiva.Click += BtnAttiva_Click;
			btnDisattiva.Click += btnDisattiva_Click;
            // InitDatagrid removes the designer columns and adds the five columns that Add fills.
            InitDatagrid ();
            // Rows are cleared after the columns are replaced, so the grid starts empty with the
            // new layout.
            Clear();
			// Ack is set on at start to match the checkbox, which the designer creates already
			// checked. The handler is attached afterwards and keeps the two in step from then on.
			_com.Ack = true;
			chkUdpAck.CheckedChanged += ChkUdpAck_CheckedChanged;
		}

		private void ChkUdpAck_CheckedChanged(object sender, EventArgs e)
		{
			_com.Ack = chkUdpAck.Checked;
		}

		private void BtnAttiva_Click(object sender, EventArgs e)
		{
			// Each request increments the packet number held on the Udp object before it is used,
			// so every message sent carries a new number.
			var m = new TxActivate(++_com._DevPktNum, _com._DevId, _com._DevImei, 0);
			// The spinner runs from 1 to 32, so k is 0 to 31 and the mask has exactly one bit set.
			// For example, 5 gives k = 4 and mask 0x10, and 32 gives 0x80000000.
			var k = (int)numericUpDown2.Value - 1;
			m.mask = (uint)(1<< k);
			m.mode = 2;
			// Sent is false for a request. data packs the mask as four little-endian bytes
			// followed by the mode, so spinner value 5 gives the payload 10 00 00 00 02 after the
			// 32-byte header.
			m.Create(_com._DevAesTyp, false, m.data);
			_com.MsgPsxSnd(m);
		}
		private void btnDisattiva_Click(object sender, EventArgs e)
		{
			var m = new TxActivate(++_com._DevPktNum, _com._DevId, _com._DevImei, 0);
			// All 32 bits are set, so mode 0 applies to every output at once.
			m.mask = 0xffffffff;
			m.mode = 0;
			m.Create(_com._DevAesTyp, false, m.data);
			_com.MsgPsxSnd(m);
		}

		private void BtnStato_Click(object sender, EventArgs e)
		{
			var m = new TxGetStatus(++_com._DevPktNum, _com._DevId, _com._DevImei, 0);
			// Create turns null into an empty array, so the status request is the 32-byte header
			// alone and its length bytes are 20 00.
			m.Create(_com._DevAesTyp, false, null);
			_com.MsgPsxSnd(m);
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			Clear();
		}

		/// <summary>
		/// Called once from Load. The column Names set here are the keys used when cells are read
		/// by name, as the binding handler does with "ID".
		/// </summary>
		private void InitDatagrid()
		{
			SetDoubleBuffered(dgv1);
			dgv1.Columns.Clear();
			dgv1.AutoGenerateColumns = true;

			dgv1.RowHeadersVisible = false;
			dgv1.AllowUserToDeleteRows = false;
			dgv1.AllowUserToAddRows = false;
			dgv1.AllowUserToResizeRows = false;
			dgv1.AllowUserToResizeColumns = false;
			dgv1.ReadOnly = true;
			dgv1.EditMode = DataGridViewEditMode.EditOnEnter;
			dgv1.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgv1.GridColor = Color.Gainsboro;

			// This handler recolours every row from its hidden ID value and scrolls to the end,
			// following the same rules as Add.
			dgv1.DataBindingComplete += Dgv1_DataBindingComplete;
			DataGridViewTextBoxColumn columnID = new DataGridViewTextBoxColumn();
				columnID.Name = "ID";
				columnID.HeaderText = "ID";
				columnID.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				columnID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				columnID.ReadOnly = true;
				columnID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				columnID.Width = 40;
				columnID.DataPropertyName = "ID";
				columnID.SortMode = DataGridViewColumnSortMode.NotSortable;
				// Hidden, but it holds the Log kind that decides each row's colours.
				columnID.Visible = false;
			dgv1.Columns.Add(columnID);
			DataGridViewTextBoxColumn columnTime = new DataGridViewTextBoxColumn();
				columnTime.Name = "TIME";
				columnTime.HeaderText = "Time";
				columnTime.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				columnTime.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				columnTime.ReadOnly = true;
				columnTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				columnTime.Width = 40;
				columnTime.DataPropertyName = "TIME";
				columnTime.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgv1.Columns.Add(columnTime);
			DataGridViewTextBoxColumn columnTipo = new DataGridViewTextBoxColumn();
				columnTipo.Name = "TYPE";
				columnTipo.HeaderText = "Tipo";
				columnTipo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				columnTipo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				columnTipo.ReadOnly = true;
				columnTipo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				columnTipo.Width = 40;
				columnTipo.DataPropertyName = "TYPE";
				columnTipo.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgv1.Columns.Add(columnTipo);
			DataGridViewTextBoxColumn columnSRC = new DataGridViewTextBoxColumn();
				columnSRC.Name = "SRC";
				columnSRC.HeaderText = "Source";
                columnSRC.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                columnSRC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
				columnSRC.ReadOnly = true;
				columnSRC.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				columnSRC.Width = 40;
				columnSRC.DataPropertyName = "SRC";
				columnSRC.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgv1.Columns.Add(columnSRC);
			DataGridViewTextBoxColumn columnMSG = new DataGridViewTextBoxColumn();
				columnMSG.Name = "MSG";
				columnMSG.HeaderText = "Data";
				columnMSG.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
				columnMSG.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
				columnMSG.ReadOnly = true;
				// Fill gives the data column whatever width the four AllCells columns leave over.
				columnMSG.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				columnMSG.Width = 40;
				columnMSG.DataPropertyName = "MSG";
				columnMSG.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgv1.Columns.Add(columnMSG);
		}

		/// <summary>
		/// When true, new rows do not scroll the grid to the bottom.
		/// </summary>
		public bool LockScroll { get; set; }

		/// <summary>
		/// The setting reaches every cell through the grid's default style. With the designer's
		/// AllCells row sizing, wrapped rows grow taller to fit their text.
		/// </summary>
		public void WordWrap(bool wrap)
		{
			if (wrap)
			{
				dgv1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			}
			else
			{
				dgv1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			}
		}

		/// <summary>
		/// Removes rows only; the columns and the LockScroll setting stay as they are.
		/// </summary>
		public void Clear()
		{
			dgv1.Rows.Clear();
		}

		private void Dgv1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
            int rowCount = dgv1.Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
                // Colours are reapplied from the Log value stored in the hidden ID column.
                var id = (Log)dgv1.Rows[i].Cells["ID"].Value ;

                switch (id)
				{
					case Log.RxDetected:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
						dgv1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 0, 0);
						break;
					case Log.RxRestored:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
						dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Green;
						break;
					case Log.Rx:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
						break;
					case Log.Tx:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
						break;
					case Log.Pin:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Crimson;
						break;
					case Log.Warning:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Orange;
						break;
					case Log.Error:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
						break;
					case Log.Exception:
						dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Fuchsia;
						break;
				}
            }
            if (!LockScroll)
            {
				try
				{
					if (dgv1.Rows.Count > 0)
					{
						dgv1.FirstDisplayedScrollingRowIndex = dgv1.Rows.GetLastRow(DataGridViewElementStates.Visible);
					}
				}
				catch (Exception ex)
				{
				}
            }
		}

		private static void SetDoubleBuffered(Control control)
		{
			// DoubleBuffered is not public on Control, so it is set through reflection to cut grid
			// flicker during frequent adds.
			typeof(Control).InvokeMember(
			   "DoubleBuffered", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance |System.Reflection.BindingFlags.SetProperty,
			   null, control, new object[] { true });
		}

		/// <summary>
		/// Called once for each received message. A keepalive with the KeepAlive box cleared
		/// returns before any row is added, so it appears neither as raw bytes nor as text. With
		/// both Udp and Psx checked, one message adds two rows: its whole datagram in hex, then its
		/// IMEI and ID.
		/// </summary>
		public void UdpRx(System.Net.EndPoint ep, AePsxBaseMsg msg)
        {
			string desc = "???";
			// An unrecognised MsgID is logged as "???".
			if (msg.MsgID == GprsMsgID.PRESENTATION) desc = "Presentazione";
			else if (msg.MsgID == GprsMsgID.SPONTANEOUS) desc = "Spontanea";
			else if (msg.MsgID == GprsMsgID.KEEPALIVE) desc = "Keepalive";
			else if (msg.MsgID == GprsMsgID.CONFIGURATORE) desc = "Configuratore";
			else if (msg.MsgID == GprsMsgID.GET_STATUS) desc = "Stato";
			else if (msg.MsgID == GprsMsgID.ACTIVATE_OUTPUTS) desc = "Attivazione";

			if (msg.MsgID == GprsMsgID.KEEPALIVE && !chkRxKeep.Checked)
				return;

			if (chkUdpMsg.Checked)
			{
				// The endpoint text lands in the Tipo column, and the label lands in Source.
				Add(Log.Rx, ep.ToString(), "RxUdp", msg.RxUdpData, msg.RxUdpData.Length);
			}

			if (chkPsxMsg.Checked)
			{
				// Imei and ID come from the parsed header. A frame that failed to parse keeps
				// their defaults, so its IMEI shows as empty text and its code as 0.
				var rx = $"Imei {msg.Imei} - Codice {msg.ID}";
				Add(Log.Rx, ep.ToString(), desc, rx);
			}

			// This pumps pending window messages so the grid repaints between calls.
			Application.DoEvents();
		}

		/// <summary>
		/// Sends are logged only as raw frames, so TxUdpData must already have been built by
		/// Create. No Psx text row is added for a send.
		/// </summary>
		public void UdpTx(System.Net.EndPoint ep, AePsxBaseMsg msg) 
		{
			if (chkUdpMsg.Checked)
			{
				Add(Log.Tx, ep.ToString(), "TxUdp", msg.TxUdpData, msg.TxUdpData.Length);
			}

			// DoEvents runs even when the Udp box is cleared and nothing was logged.
			Application.DoEvents();
		}

		/// <summary>
		/// Every other Add overload ends up here, so the thread hand-off, the 1000-row cap, the
		/// colouring and the scroll apply to all of them.
		/// </summary>
		public void Add(Log id, string tipo, string src, string msg)
		{
			// Calls from other threads are posted to the UI thread and return before the row is
			// added.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(((MethodInvoker)(() => { Add(id, tipo, src, msg); })));
				return;
			}
			// Once the grid holds more than 1000 rows, the whole log is wiped rather than trimmed,
			// and the new row becomes the first one.
			if (dgv1.Rows.Count > 1000)
			{
				dgv1.Rows.Clear();
			}
			// The value order must match the column order set in InitDatagrid: ID, TIME, TYPE,
			// SRC, MSG. The Log value goes into the hidden ID column.
			int i = dgv1.Rows.Add(id, DateTime.Now.ToString("HH:mm:ss:fff"), tipo, src, msg);
			
			// Log kinds with no case keep the grid's default text colour. Only the two alarm-state
			// kinds change the background as well.
			switch (id)
			{
				case Log.RxDetected:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
					dgv1.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(255, 0, 0);
					break;
				case Log.RxRestored:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
					dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Green;
					break;
				case Log.Rx:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
					break;
				case Log.Tx:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
					break;
				case Log.Pin:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Crimson;
					break;
				case Log.Warning:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Orange;
					break;
				case Log.Error:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
					break;
				case Log.Exception:
					dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.Fuchsia;
					break;
			}

			// Scrolling to the last visible row is skipped while LockScroll is true. Any error
			// from the scroll is ignored, so logging carries on.
			if (!LockScroll)
			{
				try
				{
					if (dgv1.Rows.Count > 0)
					{
						dgv1.FirstDisplayedScrollingRowIndex = dgv1.Rows.GetLastRow(DataGridViewElementStates.Visible);
					}
				}
				catch (Exception ex)
				{
				}
			}
		}

		/// <summary>
		/// For text-only entries; the Tipo and Source cells are left empty.
		/// </summary>
		public void Add(Log id, string msg)
		{
			Add(id, "", "", msg);
		}

		public void Add(Log id, string tipo, string src, byte[] buf, int length)
		{
			// BitConverter gives "0A-1B"; the dashes become spaces, so {0x0A, 0x1B} shows as "0A
			// 1B". Only the first length bytes are used.
			string str = BitConverter.ToString(buf, 0, length).Replace('-', ' ');
			Add(id, tipo, src, str);
		}

		/// <summary>
		/// Same hex formatting as the overload above, with the Tipo and Source cells left empty.
		/// </summary>
		public void Add(Log id, byte[] buf, int length)
		{
			string str = BitConverter.ToString(buf, 0, length).Replace('-', ' ');
			Add(id, str);
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Lays out a two-row table with a 76-pixel control panel on top and the grid filling the
		/// rest. The three grid columns created here are replaced at Load.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			tableLayoutPanel1 = new TableLayoutPanel();
			dgv1 = new DataGridView();
			Column3 = new DataGridViewTextBoxColumn();
			ID = new DataGridViewTextBoxColumn();
			Column2 = new DataGridViewTextBoxColumn();
			panel1 = new Panel();
			numericUpDown2 = new NumericUpDown();
			chkRxKeep = new CheckBox();
			chkPsxMsg = new CheckBox();
			chkUdpMsg = new CheckBox();
			btnDisattiva = new Button();
			btnAttiva = new Button();
			btnStato = new Button();
			button1 = new Button();
			chkUdpAck = new CheckBox();
			tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)dgv1).BeginInit();
			panel1.SuspendLayout();
			((ISupportInitialize)numericUpDown2).BeginInit();
			SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(dgv1, 0, 1);
			tableLayoutPanel1.Controls.Add(panel1, 0, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 76F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanel1.Size = new Size(933, 450);
			tableLayoutPanel1.TabIndex = 3;
			// 
			// dgv1
			// 
			dgv1.AllowUserToAddRows = false;
			dgv1.AllowUserToDeleteRows = false;
			dgv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgv1.Columns.AddRange(new DataGridViewColumn[] { Column3, ID, Column2 });
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			dgv1.DefaultCellStyle = dataGridViewCellStyle3;
			dgv1.Dock = DockStyle.Fill;
			dgv1.Location = new Point(3, 79);
			dgv1.Name = "dgv1";
			dgv1.ReadOnly = true;
			dgv1.RowHeadersVisible = false;
			dgv1.Size = new Size(927, 368);
			dgv1.TabIndex = 3;
			// 
			// Column3
			// 
			Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			Column3.HeaderText = "Time";
			Column3.Name = "Column3";
			Column3.ReadOnly = true;
			Column3.Width = 60;
			// 
			// ID
			// 
			ID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			ID.HeaderText = "ID";
			ID.Name = "ID";
			ID.ReadOnly = true;
			ID.Width = 46;
			// 
			// Column2
			// 
			Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Column2.HeaderText = "Data";
			Column2.Name = "Column2";
			Column2.ReadOnly = true;
			// 
			// panel1
			// 
			panel1.Controls.Add(numericUpDown2);
			panel1.Controls.Add(chkRxKeep);
			panel1.Controls.Add(chkPsxMsg);
			panel1.Controls.Add(chkUdpAck);
			panel1.Controls.Add(chkUdpMsg);
			panel1.Controls.Add(btnDisattiva);
			panel1.Controls.Add(btnAttiva);
			panel1.Controls.Add(btnStato);
			panel1.Controls.Add(button1);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(3, 3);
			panel1.Name = "panel1";
			panel1.Size = new Size(927, 70);
			panel1.TabIndex = 0;
			// 
			// numericUpDown2
			// 
			numericUpDown2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			numericUpDown2.Location = new Point(730, 25);
			numericUpDown2.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
			numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			numericUpDown2.Name = "numericUpDown2";
			numericUpDown2.Size = new Size(59, 21);
			numericUpDown2.TabIndex = 27;
			numericUpDown2.TextAlign = HorizontalAlignment.Center;
			numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// chkRxKeep
			// 
			chkRxKeep.AutoSize = true;
			chkRxKeep.Checked = true;
			chkRxKeep.CheckState = CheckState.Checked;
			chkRxKeep.Location = new Point(268, 27);
			chkRxKeep.Name = "chkRxKeep";
			chkRxKeep.Size = new Size(83, 17);
			chkRxKeep.TabIndex = 15;
			chkRxKeep.Text = "KeepAlive";
			chkRxKeep.UseVisualStyleBackColor = true;
			// 
			// chkPsxMsg
			// 
			chkPsxMsg.AutoSize = true;
			chkPsxMsg.Checked = true;
			chkPsxMsg.CheckState = CheckState.Checked;
			chkPsxMsg.Location = new Point(215, 27);
			chkPsxMsg.Name = "chkPsxMsg";
			chkPsxMsg.Size = new Size(46, 17);
			chkPsxMsg.TabIndex = 16;
			chkPsxMsg.Text = "Psx";
			chkPsxMsg.UseVisualStyleBackColor = true;
			// 
			// chkUdpMsg
			// 
			chkUdpMsg.AutoSize = true;
			chkUdpMsg.Checked = true;
			chkUdpMsg.CheckState = CheckState.Checked;
			chkUdpMsg.Location = new Point(159, 27);
			chkUdpMsg.Name = "chkUdpMsg";
			chkUdpMsg.Size = new Size(48, 17);
			chkUdpMsg.TabIndex = 17;
			chkUdpMsg.Text = "Udp";
			chkUdpMsg.UseVisualStyleBackColor = true;
			// 
			// btnDisattiva
			// 
			btnDisattiva.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnDisattiva.Location = new Point(789, 24);
			btnDisattiva.Name = "btnDisattiva";
			btnDisattiva.Size = new Size(103, 23);
			btnDisattiva.TabIndex = 1;
			btnDisattiva.Text = "Disattiva Tutto";
			btnDisattiva.UseVisualStyleBackColor = true;
			// 
			// btnAttiva
			// 
			btnAttiva.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnAttiva.Location = new Point(627, 24);
			btnAttiva.Name = "btnAttiva";
			btnAttiva.Size = new Size(103, 23);
			btnAttiva.TabIndex = 1;
			btnAttiva.Text = "Ativa";
			btnAttiva.UseVisualStyleBackColor = true;
			// 
			// btnStato
			// 
			btnStato.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnStato.Location = new Point(524, 24);
			btnStato.Name = "btnStato";
			btnStato.Size = new Size(103, 23);
			btnStato.TabIndex = 1;
			btnStato.Text = "Interroga";
			btnStato.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			button1.Location = new Point(17, 23);
			button1.Name = "button1";
			button1.Size = new Size(87, 23);
			button1.TabIndex = 0;
			button1.Text = "Clear";
			button1.UseVisualStyleBackColor = true;
			// 
			// chkUdpAck
			// 
			chkUdpAck.AutoSize = true;
			chkUdpAck.Checked = true;
			chkUdpAck.CheckState = CheckState.Checked;
			chkUdpAck.Location = new Point(159, 50);
			chkUdpAck.Name = "chkUdpAck";
			chkUdpAck.Size = new Size(47, 17);
			chkUdpAck.TabIndex = 17;
			chkUdpAck.Text = "Ack";
			chkUdpAck.UseVisualStyleBackColor = true;
			// 
			// Udp_Logger
			// 
			AutoScaleDimensions = new SizeF(7F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(933, 450);
			Controls.Add(tableLayoutPanel1);
			Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Name = "Udp_Logger";
			Text = "Udp_Logger";
			tableLayoutPanel1.ResumeLayout(false);
			((ISupportInitialize)dgv1).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)numericUpDown2).EndInit();
			ResumeLayout(false);
		}
	}
}
