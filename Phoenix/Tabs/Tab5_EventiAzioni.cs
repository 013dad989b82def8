/*
 * Shows one grid row per event (MyConst.NUM_EVENTI rows). Each row has the event's three alarm
 * codes and its central station, SMS and voice flags, all held in arrays of _dba.Params. The Load
 * handler builds the DC-05 and DC-09 code menus, creates the DataTable dt and binds it to the
 * grid, and wires four buttons that clear or copy the SMS and voice flags. ReInit fills dt from
 * Params through ShowData, and ReSave writes the grid back through SaveData; OnEnter and OnLeave
 * call them. Load must run before either of them, because dt is created there.
 */
namespace Phoenix.Tabs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using Phoenix.Data;

    public class Tab5_EventiAzioni : UserControl, ITab
    {
        /// <summary>
        /// Database whose Params arrays are read and written by event index; ReLoad replaces it.
        /// </summary>
        MyDatabase _dba = null;
        ICom _com = null;
        /// <summary>
        /// Table bound to dgv1. ShowData and SaveData find flag cells as an offset from a named
        /// column, so their column order matters.
        /// </summary>
        DataTable dt;
        DataTable ac;
        /// <summary>
        /// Result of the last right-button hit test on the grid.
        /// </summary>
        DataGridView.HitTestInfo hitTestInfo;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private Button button2;
        private Button button3;
        private Button button1;
        private Button button4;
        private Panel panel1;
        private DataGridView dgv1;
        private DataGridViewTextBoxColumn Column1;

        /// <summary>
        /// ContactID code menu, grouped into one submenu per run of entries that share a Section;
        /// it is attached to the CCID editing box.
        /// </summary>
        ContextMenu Dc05 = new ContextMenu();
        /// <summary>
        /// DC-09 code menu, with one submenu per run of codes that share a first character; it is
        /// attached to the DCSI and DCSR editing boxes.
        /// </summary>
        ContextMenu Dc09 = new ContextMenu();

        /// <summary>
        /// Leaves _dba null and does not hook Load, so no menus or table are built.
        /// </summary>
        public Tab5_EventiAzioni()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hooking Load delays building the menus and dt until the control is first shown; ReInit
        /// depends on that.
        /// </summary>
        public Tab5_EventiAzioni(MyDatabase dba, ICom com)
        {
            this.InitializeComponent();
            this._dba = dba;
            this._com = com;
            this.Load += this.Tab5_EventiAzioni_Load;
        }

        private void Tab5_EventiAzioni_Load(object sender, EventArgs e)
        {
            // The starting value only has to differ from the first Section, so that the first
            // entry opens a submenu.
            string ksec = "---";
            MenuItem ms = null;
            // Grouping follows the order CID enumerates. A Section that comes back after another
            // one gets a second submenu.
            foreach (KeyValuePair<string, Config_AdmCid_Library> kvp in _dba.AdmCid.CID)
            {
                string sec = kvp.Value.Section;
                if (ksec != sec)
                {
                    ksec = sec;
                    ms = Dc05.MenuItems.Add(ksec);
                }
                // The item shows code and description, while Tag keeps only the code that
                // Dc05_Item_Click writes into the cell.
                MenuItem mi = ms.MenuItems.Add(kvp.Value.Code + "   " + kvp.Value.Description);
                mi.Tag = kvp.Value.Code;
                mi.Click += Dc05_Item_Click;
            }

            // Only the first character is compared. For codes "BA", "BR", "FA" this makes submenus
            // "BA" (holding BA and BR) and "FA". The header is the first code of each run, and
            // every code needs at least one character for Substring.
            ksec = "--";
            foreach (KeyValuePair<string, Config_SiaDcs_Library> kvp in _dba.SiaDcs.DCS)
            {
                string sec = kvp.Value.Code.ToString();
                if (ksec.Substring(0, 1) != sec.Substring(0, 1))
                {
                    ksec = sec;
                    ms = Dc09.MenuItems.Add(ksec);
                }
                MenuItem mi = ms.MenuItems.Add(kvp.Value.Code + "   " + kvp.Value.Description);
                mi.Tag = kvp.Value.Code;
                mi.Click += Dc09_Item_Click;
            }

            // DoubleBuffered is protected on Control, so it is set by reflection through
            // SetDoubleBuffered.
            SetDoubleBuffered(this.dgv1);
            // Removes the designer's Column1, so the grid's columns come only from dt and keep its
            // order.
            this.dgv1.Columns.Clear();
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            // A code cell starts editing as soon as it is entered, so its editing box, with its
            // context menu, is there to be right-clicked.
            this.dgv1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgv1.DataBindingComplete += this.Dgv1_DataBindingComplete;
            this.dgv1.EditingControlShowing += this.Dgv1_EditingControlShowing;
            this.dgv1.MouseUp += this.Dgv1_MouseUp;
            // Order matters: header texts are set by position, and the flag loops read CENI..SMSC,
            // SMS1..SMS6 and VOC1..VOC6 as adjacent runs.
            dt = new DataTable();
            dt.Columns.Add("NUM", typeof(int));
            dt.Columns.Add("EVT", typeof(string));
            dt.Columns.Add("CCID", typeof(string));
            dt.Columns.Add("DCSI", typeof(string));
            dt.Columns.Add("DCSR", typeof(string));
            dt.Columns.Add("CENI", typeof(bool));
            dt.Columns.Add("CENR", typeof(bool));
            dt.Columns.Add("SMSC", typeof(bool));
            dt.Columns.Add("SMS1", typeof(bool));
            dt.Columns.Add("SMS2", typeof(bool));
            dt.Columns.Add("SMS3", typeof(bool));
            dt.Columns.Add("SMS4", typeof(bool));
            dt.Columns.Add("SMS5", typeof(bool));
            dt.Columns.Add("SMS6", typeof(bool));
            dt.Columns.Add("VOC1", typeof(bool));
            dt.Columns.Add("VOC2", typeof(bool));
            dt.Columns.Add("VOC3", typeof(bool));
            dt.Columns.Add("VOC4", typeof(bool));
            dt.Columns.Add("VOC5", typeof(bool));
            dt.Columns.Add("VOC6", typeof(bool));
            dt.Columns.Add("CBO1", typeof(List<string>));
            // Rows are in event order: row i is event (EEvento)i and shows NUM i+1. The "Evento n"
            // names are replaced by ReInit; the other cells stay DBNull until ShowData fills them.
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                dt.Rows.Add(i + 1, "Evento " + (i + 1).ToString());
            }
            this.dgv1.SuspendLayout();
            this.dgv1.DataSource = dt;
            this.dgv1.ResumeLayout();

            // Clears the SMS bits of every event in Params. ReInit then rebuilds all rows from
            // Params, so grid edits not yet saved by ReSave are replaced too.
            this.button1.Click +=
                (object obj, EventArgs ca) =>
                {
                    SendKeys.SendWait("+{tab}");
                    for (int i = 0; i < MyConst.NUM_EVENTI; i++)
                    {
                        this._dba.Params.f505_EFlagSMS[i] = 0;
                    }
                    this.ReInit();
                };

            // Packs row 0's SMS1..SMS6 checkboxes into a mask and gives that mask to every event.
            // For example, SMS1 and SMS3 checked gives bits 0 and 2, so 5.
            this.button2.Click +=
                (object obj, EventArgs ca) =>
                {
                    SendKeys.SendWait("+{tab}");
                    int b = 0;
                    int idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["SMS1"]);
                    for (int i = 0; i < 6 /* NUM = 6 */; i++)
                    {
                        int m = 1 << i;
                        // The cast requires a bool in the cell, which ShowData has set for every
                        // flag cell.
                        if ((bool)(this.dgv1.Rows[0].Cells[idx + i].Value))
                        {
                            b = b | m;
                        }
                    }
                    this._dba.Params.f505_EFlagSMS[0] = (UInt16)b;
                    for (int r = 1; r < MyConst.NUM_EVENTI; r++)
                    {
                        this._dba.Params.f505_EFlagSMS[r] = _dba.Params.f505_EFlagSMS[0];
                    }
                    this.ReInit();
                };

            // Same as the SMS clear, but for the voice flags in f506_EFlagVOC.
            this.button3.Click +=
                (object obj, EventArgs ca) =>
                {
                    SendKeys.SendWait("+{tab}");
                    for (int i = 0; i < MyConst.NUM_EVENTI; i++)
                    {
                        this._dba.Params.f506_EFlagVOC[i] = 0;
                    }
                    this.ReInit();
                };

            // Same as the SMS copy, but reads VOC1..VOC6 of row 0 and writes f506_EFlagVOC.
            this.button4.Click +=
                (object obj, EventArgs ca) =>
                {
                    SendKeys.SendWait("+{tab}");
                    int b = 0;
                    int idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["VOC1"]);
                    for (int i = 0; i < 6 /* NUM = 6 */; i++)
                    {
                        int m = 1 << i;
                        if ((bool)(this.dgv1.Rows[0].Cells[idx + i].Value))
                        {
                            b = b | m;
                        }
                    }
                    this._dba.Params.f506_EFlagVOC[0] = (UInt16)b;
                    for (int r = 1; r < MyConst.NUM_EVENTI; r++)
                    {
                        this._dba.Params.f506_EFlagVOC[r] = _dba.Params.f506_EFlagVOC[0];
                    }
                    this.ReInit();
                };
        }

        /// <summary>
        /// Sets the non-public DoubleBuffered property of any control through reflection, since it
        /// cannot be set from outside the control.
        /// </summary>
        public static void SetDoubleBuffered(Control control)
        {
            typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, control, new object[] { true });
        }

        /// <summary>
        /// Runs after each binding of dt. It styles the generated columns: string columns come out
        /// as text box columns and bool columns as checkbox columns.
        /// </summary>
        private void Dgv1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            int i = 0;

            // Turning auto-sizing off lets the fixed widths set below take effect.
            for (i = 0; i < this.dgv1.Columns.Count; i++)
            {
                dgv1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            i = 0;

            // Headers are set by position, so they follow dt's column order exactly; CBO1 is
            // beyond the last one set.
            this.dgv1.Columns[i++].HeaderText = "N°";
            this.dgv1.Columns[i++].HeaderText = "Evento";
            this.dgv1.Columns[i++].HeaderText = "Codice DC-05 ContactID";
            this.dgv1.Columns[i++].HeaderText = "Codice DC-09 Insorgenza";
            this.dgv1.Columns[i++].HeaderText = "Codice DC-09 Ripristino";
            this.dgv1.Columns[i++].HeaderText = "Centrale Insorgenza Allarme";
            this.dgv1.Columns[i++].HeaderText = "Centrale Ripristino Allarme";
            this.dgv1.Columns[i++].HeaderText = "Centrale SMS di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 1 SMS di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 2 SMS di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 3 SMS di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 4 SMS di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 5 SMS di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 6 SMS di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 1 Vocale di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 2 Vocale di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 3 Vocale di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 4 Vocale di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 5 Vocale di Allarme";
            this.dgv1.Columns[i++].HeaderText = "Utente 6 Vocale di Allarme";

            for (i = 0; i < this.dgv1.Columns.Count; i++)
            {
                DataGridViewColumn c = dgv1.Columns[i];
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;

                switch (c.Name)
                {
                    case "NUM":
                        // Frozen columns stay visible while the flag columns scroll sideways.
                        c.Frozen = true;
                        c.ReadOnly = true;
                        c.Width = 40;
                        break;
                    case "EVT":
                        c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        c.Frozen = true;
                        c.ReadOnly = true;
                        c.Width = 300;
                        break;
                    case "CCID":
                        c.HeaderCell.Style.BackColor = Color.FromArgb(249, 239, 225);
                        c.DefaultCellStyle.BackColor = Color.FromArgb(249, 239, 225);
                        ((DataGridViewTextBoxColumn)c).MaxInputLength = 3;
                        c.Width = 75;
                        break;
                    case "DCSI":
                    case "DCSR":
                        c.HeaderCell.Style.BackColor = Color.FromArgb(249, 239, 225);
                        c.DefaultCellStyle.BackColor = Color.FromArgb(249, 239, 225);
                        ((DataGridViewTextBoxColumn)c).MaxInputLength = 2;
                        c.Width = 75;
                        break;
                    case "CENI":
                    case "CENR":
                    case "SMSC":
                        c.HeaderCell.Style.BackColor = Color.Gainsboro;
                        c.DefaultCellStyle.BackColor = Color.Gainsboro;
                        c.Width = 75;
                        break;
                    case "SMS1":
                    case "SMS2":
                    case "SMS3":
                    case "SMS4":
                    case "SMS5":
                    case "SMS6":
                        c.HeaderCell.Style.BackColor = Color.FromArgb(249, 239, 225);
                        c.DefaultCellStyle.BackColor = Color.FromArgb(249, 239, 225);
                        c.Width = 64;
                        break;
                    case "VOC1":
                    case "VOC2":
                    case "VOC3":
                    case "VOC4":
                    case "VOC5":
                    case "VOC6":
                        c.HeaderCell.Style.BackColor = Color.Gainsboro;
                        c.DefaultCellStyle.BackColor = Color.Gainsboro;
                        c.Width = 64;
                        break;
                }
            }
        }

        /// <summary>
        /// Filters keys in the code editing box by the current column. Setting Handled drops the
        /// character. Control characters pass, so Backspace still works. Text set from a context
        /// menu item does not go through this filter.
        /// </summary>
        private void DgvCellEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["CCID"]))
            {
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
                    e.Handled = true;
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSI"]))
            {
                if (!(char.IsControl(e.KeyChar) || char.IsLetter(e.KeyChar)))
                    e.Handled = true;
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSR"]))
            {
                if (!(char.IsControl(e.KeyChar) || char.IsLetter(e.KeyChar)))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// The grid reuses one editing box across cells, so each setting is made again for every
        /// code column. Casing goes back to Normal for CCID after a DC-09 cell has set it to Upper.
        /// </summary>
        private void Dgv1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["CCID"]))
            {
                e.Control.ContextMenu = this.Dc05;
                ((TextBox)e.Control).CharacterCasing = CharacterCasing.Normal;
                // Removing before adding keeps the handler attached once, although the same box is
                // shown many times.
                e.Control.KeyPress -= DgvCellEdit_KeyPress;
                e.Control.KeyPress += DgvCellEdit_KeyPress;
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSI"]))
            {
                e.Control.ContextMenu = this.Dc09;
                ((TextBox)e.Control).CharacterCasing = CharacterCasing.Upper;
                e.Control.KeyPress -= DgvCellEdit_KeyPress;
                e.Control.KeyPress += DgvCellEdit_KeyPress;
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSR"]))
            {
                e.Control.ContextMenu = this.Dc09;
                ((TextBox)e.Control).CharacterCasing = CharacterCasing.Upper;
                e.Control.KeyPress -= DgvCellEdit_KeyPress;
                e.Control.KeyPress += DgvCellEdit_KeyPress;
            }
        }

        /// <summary>
        /// Right-click support for the code menus: it marks the row under the pointer and, on a
        /// code column, that cell too.
        /// </summary>
        private void Dgv1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Selects the row, and the code cell, under the right button.
                hitTestInfo = dgv1.HitTest(e.X, e.Y);
                // A negative row index means the click was on the header or an empty area.
                if (hitTestInfo.RowIndex < 0)
                {
                    return;
                }
                dgv1.Rows[hitTestInfo.RowIndex].Selected = true;
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                {
                    // Indices 2, 3 and 4 are CCID, DCSI and DCSR in dt's order; these fixed
                    // numbers must change if that order changes.
                    if (hitTestInfo.ColumnIndex == 2) // CCID
                    {
                        dgv1.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Selected = true;
                    }
                    else if (hitTestInfo.ColumnIndex == 3 || hitTestInfo.ColumnIndex == 4)
                    {
                        dgv1.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Selected = true;
                    }
                }
            }
        }

        private void Dc05_Item_Click(object sender, EventArgs e)
        {
            // The menu hangs on the editing box, so the code goes into that box and the grid's
            // own end of edit stores it, as a typed one.
            this.dgv1.EditingControl.Text = ((MenuItem)sender).Tag.ToString();
        }

        /// <summary>
        /// Same as Dc05_Item_Click, with a DC-09 code from the item's Tag.
        /// </summary>
        private void Dc09_Item_Click(object sender, EventArgs e)
        {
            this.dgv1.EditingControl.Text = ((MenuItem)sender).Tag.ToString();
        }

        /// <summary>
        /// Stores the link passed in; no other method in this class reads it.
        /// </summary>
        public void OnComIO(ICom com)
        {
            this._com = com;
        }

        /// <summary>
        /// Each time the tab is entered, the grid is rebuilt from Params.
        /// </summary>
        public bool OnEnter()
        {
            this.ReInit();
            return true;
        }

        /// <summary>
        /// Leaving the tab writes every row back into Params.
        /// </summary>
        public bool OnLeave()
        {
            this.ReSave();
            return true;
        }

        /// <summary>
        /// Swaps the database and shows its data. Grid edits not saved with ReSave before this are
        /// lost.
        /// </summary>
        public bool ReLoad(MyDatabase dba)
        {
            this._dba = dba;
            this.ReInit();
            return true;
        }

        public bool ReInit()
        {
            // The list is indexed by event number and must hold at least NUM_EVENTI names.
            List<string> es = this._dba.NomiEventi();

            this.dgv1.SuspendLayout();
            this.dgv1.ColumnHeadersVisible = false;
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                ShowData((EEvento)i, es[i]);
            }
            this.dgv1.ResumeLayout();

            this.dgv1.ColumnHeadersVisible = true;
            // Rows are only hidden, never removed, so ReSave still writes them with the values
            // ShowData loaded.
            for (int i = 0; i < this.dgv1.Rows.Count; i++)
            {
                bool b = true;
                // allarmi di sistema: supervisione dispositivi etc.
                if ((_dba.Params.f301_Protocollo[0] != (int)pProt.AePsx) && (i >= 8) && (i <= 31))
                {
                    b = false;
                }

                // An event with an empty name is hidden whatever the protocol.
                if (String.IsNullOrEmpty((string)dt.Rows[i]["EVT"]))
                {
                    b = false;
                }
                this.dgv1.Rows[i].Visible = b;
            }

            return true;
        }

        /// <summary>
        /// Writes every event, visible or not, in index order.
        /// </summary>
        public bool ReSave()
        {
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                SaveData((EEvento)i);
            }
            return true;
        }

        /// <summary>
        /// Copies one grid row into Params. Codes become bytes in the event's existing arrays, and
        /// checkboxes become bit masks that mirror ShowData.
        /// </summary>
        private void SaveData(EEvento e)
        {
            // A cleared code cell holds DBNull, which ToString turns into an empty code.
            this._dba.Params.StringToBytes(dgv1.Rows[(int)e].Cells["CCID"].Value.ToString(), this._dba.Params.f502_ECCid[(int)(e)]);
            this._dba.Params.StringToBytes(dgv1.Rows[(int)e].Cells["DCSI"].Value.ToString(), this._dba.Params.f503_EDcsI[(int)(e)]);
            this._dba.Params.StringToBytes(dgv1.Rows[(int)e].Cells["DCSR"].Value.ToString(), this._dba.Params.f504_EDcsR[(int)(e)]);
            int b = 0;

            int idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["CENI"]);
            // Bit 0 is CENI, bit 1 is CENR, and bit 2 is SMSC. For example, CENI and SMSC checked
            // give 1 | 4 = 5.
            for (int i = 0; i < 3 /* NUM = 3 */; i++)
            {
                int m = 1 << i;
                if ((bool)(this.dgv1.Rows[(int)e].Cells[idx + i].Value))
                {
                    b = b | m;
                }
            }
            this._dba.Params.f507_EFlagCEN[(int)e] = (UInt16)b;

            b = 0;
            // SMS1..SMS6 become bits 0..5, so any higher bits in the stored value are dropped on
            // save.
            idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["SMS1"]);
            for (int i = 0; i < 6 /* NUM = 6 */; i++)
            {
                int m = 1 << i;
                if ((bool)(this.dgv1.Rows[(int)e].Cells[idx + i].Value))
                {
                    b = b | m;
                }
            }
            this._dba.Params.f505_EFlagSMS[(int)e] = (UInt16)b;

            b = 0;
            idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["VOC1"]);
            for (int i = 0; i < 6 /* NUM = 6 */; i++)
            {
                int m = 1 << i;
                if ((bool)(this.dgv1.Rows[(int)e].Cells[idx + i].Value))
                {
                    b = b | m;
                }
            }
            this._dba.Params.f506_EFlagVOC[(int)e] = (UInt16)b;
        }

        /// <summary>
        /// Loads one event from Params into dt, not into the grid. The grid's column index is used
        /// as dt's column index, which holds because the columns were generated from dt in order.
        /// </summary>
        private void ShowData(EEvento e, string text)
        {
            dt.Rows[(int)e]["EVT"] = text;
            dt.Rows[(int)e]["CCID"] = this._dba.Params.BytesToString(this._dba.Params.f502_ECCid[(int)(e)]);
            dt.Rows[(int)e]["DCSI"] = this._dba.Params.BytesToString(this._dba.Params.f503_EDcsI[(int)(e)]);
            dt.Rows[(int)e]["DCSR"] = this._dba.Params.BytesToString(this._dba.Params.f504_EDcsR[(int)(e)]);

            int b = this._dba.Params.f507_EFlagCEN[(int)e];
            int idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["CENI"]);
            // Each bit sets one checkbox. For example, a stored value of 6 sets CENR and SMSC and
            // clears CENI.
            for (int i = 0; i < 3 /* NUM = 1 + 1 + 1 */ ; i++)
            {
                bool t = false;
                if ((b & (1 << i)) != 0)
                {
                    t = true;
                }
                dt.Rows[(int)e][idx + i] = t;
            }

            b = this._dba.Params.f505_EFlagSMS[(int)e];
            idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["SMS1"]);
            // For example, a stored value of 33 (bits 0 and 5) checks SMS1 and SMS6; bits above 5
            // are not shown.
            for (int i = 0; i < 6 /* NUM = 6 */ ; i++)
            {
                bool t = false;
                if ((b & (1 << i)) != 0)
                {
                    t = true;
                }
                dt.Rows[(int)e][idx + i] = t;
            }

            b = this._dba.Params.f506_EFlagVOC[(int)e];
            idx = this.dgv1.Columns.IndexOf(this.dgv1.Columns["VOC1"]);
            for (int i = 0; i < 6 /* NUM = 6 */ ; i++)
            {
                bool t = false;
                if ((b & (1 << i)) != 0)
                {
                    t = true;
                }
                dt.Rows[(int)e][idx + i] = t;
            }
        }

        /// <summary>
        /// Frees the designer's component container, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a button strip over the grid. The empty panel in the first column takes the
        /// spare width, and the four buttons sit in the fixed columns with an empty one between the
        /// SMS pair and the voice pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button1 = new Button();
            this.button4 = new Button();
            this.panel1 = new Panel();
            this.dgv1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgv1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 10);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(633, 188);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.button2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.button3, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.button1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.button4, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel3.Size = new Size(633, 36);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.BackColor = Color.Gainsboro;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Dock = DockStyle.Fill;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Location = new Point(242, 1);
            this.button2.Margin = new Padding(1);
            this.button2.Name = "button2";
            this.button2.Size = new Size(96, 34);
            this.button2.TabIndex = 4;
            this.button2.TabStop = false;
            this.button2.Text = "SMS Copia\r\nda 1° Evento";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.BackColor = Color.Gainsboro;
            this.button3.Cursor = Cursors.Hand;
            this.button3.Dock = DockStyle.Fill;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Location = new Point(438, 1);
            this.button3.Margin = new Padding(1);
            this.button3.Name = "button3";
            this.button3.Size = new Size(96, 34);
            this.button3.TabIndex = 5;
            this.button3.TabStop = false;
            this.button3.Text = "Vocali Cancella";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.BackColor = Color.Gainsboro;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Dock = DockStyle.Fill;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(144, 1);
            this.button1.Margin = new Padding(1);
            this.button1.Name = "button1";
            this.button1.Size = new Size(96, 34);
            this.button1.TabIndex = 3;
            this.button1.TabStop = false;
            this.button1.Text = "SMS\r\nCancella";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            this.button4.BackColor = Color.Gainsboro;
            this.button4.Cursor = Cursors.Hand;
            this.button4.Dock = DockStyle.Fill;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Location = new Point(536, 1);
            this.button4.Margin = new Padding(1);
            this.button4.Name = "button4";
            this.button4.Size = new Size(96, 34);
            this.button4.TabIndex = 3;
            this.button4.TabStop = false;
            this.button4.Text = "Vocali Copia da 1° Evento";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(143, 36);
            this.panel1.TabIndex = 6;
            // 
            // dgv1
            // 
            this.dgv1.BackgroundColor = Color.White;
            this.dgv1.BorderStyle = BorderStyle.None;
            this.dgv1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new DataGridViewColumn[] { this.Column1 });
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.GridColor = SystemColors.ControlLight;
            this.dgv1.Location = new Point(0, 46);
            this.dgv1.Margin = new Padding(0, 10, 0, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(633, 142);
            this.dgv1.TabIndex = 1;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // Tab5_EventiAzioni
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Tab5_EventiAzioni";
            this.Padding = new Padding(0, 10, 0, 0);
            this.Size = new Size(633, 198);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
