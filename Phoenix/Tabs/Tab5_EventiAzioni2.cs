/*
 * Shows and edits, for each event, the codes and report flags kept in the database parameters,
 * through a grid bound to a DataTable that is built on Load. Load fills two code-picker context
 * menus, builds the grid columns and adds one table row per event. ReInit, called from OnEnter,
 * ReLoad and the buttons, chooses a column layout by protocol, copies the parameter arrays into
 * the table through ShowData and hides rows. ReSave, called from OnLeave and the buttons, commits
 * the open edit and packs each row back into the arrays through SaveData. The flag code looks up a
 * column's index in the grid and uses it in the DataTable, so the two column orders must stay the
 * same.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Phoenix.Data;

namespace Phoenix.Tabs
{
    public partial class Tab5_EventiAzioni2 : UserControl, ITab
    {
        /// <summary>
        /// Holds the parameter arrays that this tab reads and writes. ReLoad replaces it, so every
        /// method reads it again on each call.
        /// </summary>
        private MyDatabase _dba;
        /// <summary>
        /// Kept from the constructor. OnComIO receives its own instance as an argument.
        /// </summary>
        private ICom _com;
        /// <summary>
        /// Backing table for dgv1. Row index equals the EEvento value, and column order equals the
        /// grid's column order.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// This is set on each right-button release over a grid row, whose cell it selects.
        /// </summary>
        private DataGridView.HitTestInfo hitTestInfo;
        /// <summary>
        /// Context menu with ADM-CID codes, attached to the editing TextBox of the ECID column.
        /// </summary>
        private ContextMenu Dc05 = new ContextMenu();
        /// <summary>
        /// Context menu with SIA-DCS codes, shared by the DCSI and DCSR editing TextBoxes.
        /// </summary>
        private ContextMenu Dc09 = new ContextMenu();
        private ContextMenu Act3 = new ContextMenu();
        private ContextMenu Act2 = new ContextMenu();


        /// <summary>
        /// Variazione is Allarme | Ripristino, so OR-ing both bits gives 3, and ToString returns
        /// "Variazione" rather than a comma list.
        /// </summary>
        [Flags]
        enum Actions { None = 0b00, Allarme = 0b01, Ripristino = 0b10, Variazione = 0b11 }

        enum Actions2 { None, Allarme, Ripristino }


        //--------------------------------------------------------------------------------
        public Tab5_EventiAzioni2()
        {
            // Builds only the controls. No Load handler is hooked here, so the grid keeps the
            // designer's single column and gets no data.
            InitializeComponent();
        }


        //--------------------------------------------------------------------------------
        public Tab5_EventiAzioni2(MyDatabase dba, ICom com)
        {
            // componenti
            InitializeComponent();

            // variabili
            _dba = dba;
            // Nothing is read from _dba until Load, so the database must be ready by the time the
            // control is first shown.
            _com = com;

            // eventi
            this.Load += Tab5_EventiAzioni2_Load;
        }


        //--------------------------------------------------------------------------------
        private void Tab5_EventiAzioni2_Load(object sender, EventArgs e)
        {
            // menu evento ADMCID
            string sect = "---";
            // Stays null until the first section header is added. Each entry goes into the most
            // recently added submenu.
            MenuItem submenu = null;
            // sect holds the previous entry's section. Consecutive entries with the same section
            // share one submenu, and a section that appears again later gets a second submenu.
            foreach (var item in _dba.AdmCid.CID)
            {
                string s = item.Value.Section;
                if (sect != s)
                {
                    sect = s;
                    // The submenu header is the section text itself.
                    submenu = Dc05.MenuItems.Add(sect);
                }
                MenuItem dcitem = submenu.MenuItems.Add(item.Value.Code + "   " + item.Value.Description);
                // The Tag keeps the bare code, so the click handler writes only the code, not the
                // description shown in the menu.
                dcitem.Tag = item.Value.Code;
                dcitem.Click += Dc05_Item_Click;
            }
            // menu evento SIADCS
            sect = "--";
            // Entries are grouped by the first character of their code. For example, codes BA, BB
            // and CA give a submenu titled BA holding BA and BB, and another titled CA.
            foreach (var item in _dba.SiaDcs.DCS)
            {
                string s =  item.Value.Code.ToString();
                if (sect.Substring(0,1) != s.Substring(0, 1))
                {
                    // The whole code of the group's first entry becomes both the header text and
                    // the value compared for the following entries.
                    sect = s;
                    submenu = Dc09.MenuItems.Add(sect);
                }
                MenuItem dcitem = submenu.MenuItems.Add(item.Value.Code + "   " + item.Value.Description);
                dcitem.Tag = item.Value.Code;
                dcitem.Click += Dc09_Item_Click;
            }

            // setup dgv1
            SetDoubleBuffered(dgv1);
            // Removes the designer's Column1. Every column below is added in code, in the order
            // the DataTable columns follow.
            dgv1.Columns.Clear();
            // Without this, binding the DataTable would add a second set of columns generated from
            // the table.
            dgv1.AutoGenerateColumns = false;
            dgv1.RowHeadersVisible = false;
            dgv1.AllowUserToDeleteRows = false;
            dgv1.AllowUserToAddRows = false;
            dgv1.AllowUserToResizeRows = false;
            dgv1.AllowUserToResizeColumns = false;
            // Editing starts as soon as a cell becomes current, so one click opens the text box or
            // the combo.
            dgv1.EditMode = DataGridViewEditMode.EditOnEnter;
            dgv1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgv1.GridColor = Color.AntiqueWhite;

            // events
            dgv1.DataBindingComplete += Dgv1_DataBindingComplete;
            dgv1.EditingControlShowing += Dgv1_EditingControlShowing;
            dgv1.CellBeginEdit += Dgv1_CellBeginEdit;
            dgv1.MouseUp += Dgv1_MouseUp;

            // display column init
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.Name = "ID";
            col1.HeaderText = "ID";
            col1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col1.ReadOnly = true;
            // Frozen columns stay on screen when the wide grid is scrolled sideways. Freezing
            // applies from the left, so ID and Info must stay first.
            col1.Frozen = true;
            col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col1.Width = 40;
            col1.DataPropertyName = "ID";
            col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col1);

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.Name = "Info";
            // The extra line breaks make this header three lines tall, like the others, under the
            // auto-sized header height.
            col2.HeaderText = "\nEvento\n";
            col2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            col2.ReadOnly = true;
            col2.Frozen = true;
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col2.Width = 318;
            col2.DataPropertyName = "Info";
            col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col2);

            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.Name = "ECID";
            col3.HeaderText = "Codice\nEvento\nADM-CID";
            col3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col3.ReadOnly = false;
            col3.Frozen = false;
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col3.Width = 80;
            // Holds three characters. DgvCellEdit_KeyPress also allows only digits here.
            col3.MaxInputLength = 3;
            col3.DefaultCellStyle.BackColor = Color.Wheat;
            col3.DataPropertyName = "ECID";
            col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col3);

            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.Name = "DCSI";
            col5.HeaderText = "Codice\nAllarme\nSIA-DCS";
            col5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col5.ReadOnly = false;
            col5.Frozen = false;
            col5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col5.Width = 80;
            // Holds two characters. The key filter allows only letters, and the editor shows them
            // in upper case.
            col5.MaxInputLength = 2;
            col5.DefaultCellStyle.BackColor = Color.Wheat;
            col5.DataPropertyName = "DCSI";
            col5.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col5);

            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.Name = "DCSR";
            col6.HeaderText = "Codice\nRipristino\nSIA-DCS";
            col6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col6.ReadOnly = false;
            col6.Frozen = false;
            col6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col6.Width = 80;
            // Same limits as DCSI: two letters, in upper case.
            col6.MaxInputLength = 2;
            col6.DefaultCellStyle.BackColor = Color.Wheat;
            col6.DataPropertyName = "DCSR";
            col6.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col6);

            // The four check columns CENI, CENR, SMSI and SMSR map, in this order, to bits 0 to 3
            // of the f507 word in ShowData and SaveData.
            DataGridViewCheckBoxColumn col7 = new DataGridViewCheckBoxColumn();
            col7.Name = "CENI";
            col7.HeaderText = "Centrale\nTrasmetti\nInsorgenza";
            col7.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col7.ReadOnly = false;
            col7.Frozen = false;
            col7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col7.Width = 80;
            col7.DefaultCellStyle.BackColor = Color.Gainsboro;
            col7.DataPropertyName = "CENI";
            col7.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col7);

            DataGridViewCheckBoxColumn col8 = new DataGridViewCheckBoxColumn();
            col8.Name = "CENR";
            col8.HeaderText = "Centrale\nTrasmetti\nRipristino";
            col8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col8.ReadOnly = false;
            col8.Frozen = false;
            col8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col8.Width = 80;
            col8.DefaultCellStyle.BackColor = Color.Gainsboro;
            col8.DataPropertyName = "CENR";
            col8.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col8);

            DataGridViewCheckBoxColumn col9 = new DataGridViewCheckBoxColumn();
            col9.Name = "SMSI";
            col9.HeaderText = "Centrale\nSMS di\nInsorgenza";
            col9.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col9.ReadOnly = false;
            col9.Frozen = false;
            col9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col9.Width = 80;
            col9.DefaultCellStyle.BackColor = Color.Gainsboro;
            col9.DataPropertyName = "SMSI";
            col9.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col9);

            DataGridViewCheckBoxColumn col10 = new DataGridViewCheckBoxColumn();
            col10.Name = "SMSR";
            col10.HeaderText = "Centrale\nSMS di\nRipristino";
            col10.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col10.ReadOnly = false;
            col10.Frozen = false;
            col10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col10.Width = 80;
            col10.DefaultCellStyle.BackColor = Color.Gainsboro;
            col10.DataPropertyName = "SMSR";
            col10.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv1.Columns.Add(col10);

            // Adds SMS1 to SMS6, one combo per user j. The j-th column reflects bit j-1 (alarm)
            // and bit j+7 (restore) of the f505 word.
            for (int j = 1; j <= 6; j++)
            {
                DataGridViewComboBoxColumn col11 = new DataGridViewComboBoxColumn();
                col11.Name = "SMS" + j.ToString();
                col11.HeaderText = string.Format("Utente {0}\nMessaggio\nSMS", j);
                col11.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col11.ReadOnly = false;
                col11.Frozen = false;
                col11.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                col11.Width = 90;
                // The DataPropertyName equals the column name, so each combo binds to the table
                // column of the same name added below.
                col11.DataPropertyName = col11.Name;
                col11.DefaultCellStyle.BackColor = Color.LightGray;
                // The drop-down arrow is drawn only in the current cell, which keeps the wide grid
                // readable.
                col11.DisplayStyleForCurrentCellOnly = true;
                col11.ValueType = typeof(Actions);
                // Enum.GetValues returns the values in numeric order, so the items are "",
                // Allarme, Ripristino, Variazione. None is shown as an empty string, which is also
                // what ShowData writes for it.
                foreach (Actions itm in Enum.GetValues(typeof(Actions)))
                {
                    string s = Enum.GetName(typeof(Actions), itm);
                    if (itm == Actions.None)
                        s = "";
                    col11.Items.Add(s);
                }
                col11.SortMode = DataGridViewColumnSortMode.NotSortable;

                dgv1.Columns.Add(col11);
            }

            // Adds VOC1 to VOC6 in the same way, mapped to the f506 word with the same bit layout
            // as the SMS columns.
            for (int j = 1; j <= 6; j++)
            {
                DataGridViewComboBoxColumn col12 = new DataGridViewComboBoxColumn();
                col12.Name = "VOC" + j.ToString();
                col12.HeaderText = string.Format("Utente {0}\nMessaggio\nVocale", j);
                col12.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col12.ReadOnly = false;
                col12.Frozen = false;
                col12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                col12.Width = 88;
                col12.DataPropertyName = col12.Name;
                col12.DefaultCellStyle.BackColor = Color.Silver;
                col12.DisplayStyleForCurrentCellOnly = true;
                col12.ValueType = typeof(Actions);
                foreach (Actions itm in Enum.GetValues(typeof(Actions)))
                {
                    string s = Enum.GetName(typeof(Actions), itm);
                    if (itm == Actions.None)
                        s = "";
                    col12.Items.Add(s);
                }
                col12.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv1.Columns.Add(col12);
            }

            // dataTable
            dt = new DataTable();
            // The trailing numbers are the column indices. They match the grid's column indices,
            // which ShowData relies on when it writes dt.Rows[e][i + j] using an index taken from
            // dgv1.
            dt.Columns.Add("ID", typeof(int));  //0
            dt.Columns.Add("Info", typeof(string));  //1
            dt.Columns.Add("ECID", typeof(string));  //2
            dt.Columns.Add("DCSI", typeof(string));  //3
            dt.Columns.Add("DCSR", typeof(string));  //4
            dt.Columns.Add("CENI", typeof(bool));  //5
            dt.Columns.Add("CENR", typeof(bool));  //6
            dt.Columns.Add("SMSI", typeof(bool));  //7
            dt.Columns.Add("SMSR", typeof(bool));  //8
            dt.Columns.Add("SMS1", typeof(string));  //9
            dt.Columns.Add("SMS2", typeof(string));  //10
            dt.Columns.Add("SMS3", typeof(string));  //11
            dt.Columns.Add("SMS4", typeof(string)); //12
            dt.Columns.Add("SMS5", typeof(string)); //13
            dt.Columns.Add("SMS6", typeof(string)); //14

            dt.Columns.Add("VOC1", typeof(string)); //15
            dt.Columns.Add("VOC2", typeof(string)); //16
            dt.Columns.Add("VOC3", typeof(string)); //17
            dt.Columns.Add("VOC4", typeof(string)); //18
            dt.Columns.Add("VOC5", typeof(string)); //19
            dt.Columns.Add("VOC6", typeof(string)); //20

            // Each row starts with only ID (1-based) and a placeholder Info. Every other cell
            // stays DBNull until ReInit calls ShowData.
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
                dt.Rows.Add(j + 1, "Evento " + (j + 1).ToString());
            // Binding happens only after all rows exist, so the grid gets one row per event.
            dgv1.DataSource = dt;

            // events
            button1.Click += Button1_Click;
            button2.Click += Button2_Click;
            button3.Click += Button3_Click;
            button4.Click += Button4_Click;
            // Hooked last, after the DataSource is set.
            dgv1.CurrentCellDirtyStateChanged += Dgv1_CurrentCellDirtyStateChanged;
        }


        //--------------------------------------------------------------------------------
        private void Dgv1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }


        //--------------------------------------------------------------------------------
        private void Dgv1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A combo change normally reaches the DataTable only when the cell is left. Committing
            // on the first dirty change stores the choice at once, so a button or a tab change
            // right after a selection still sees it.
            if (dgv1.CurrentCell is DataGridViewComboBoxCell)
            {
                dgv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgv1.EndEdit();
            }
        }


        //--------------------------------------------------------------------------------
        private void Button1_Click(object sender, EventArgs e)
        {
            // SMS CANCELLA
            SendKeys.SendWait("+{tab}");
            // Moving the current cell to the read-only Info cell of the first row closes any
            // editor that is open on an editable column.
            dgv1.CurrentCell = dgv1.Rows[0].Cells[1];
            dgv1.BeginEdit(true);
            // Every row is written back before the flags change, as ReInit then reloads them all.
            ReSave();
            // Clears every user's alarm and restore SMS bits for every event. ReInit then shows
            // all SMS combos as empty.
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
                _dba.Params.f505_EFlagSMS[j] = 0x00;
            ReInit();
        }


        //--------------------------------------------------------------------------------
        private void Button2_Click(object sender, EventArgs e)
        {
            // SMS COPIA DA 1
            SendKeys.SendWait("+{tab}");
            // SendKeys sends Shift+Tab to the focused control, and the open edit is saved before
            // row 0's word is read as the source.
            ReSave();
            dgv1.CurrentCell = dgv1.Rows[0].Cells[1];
            dgv1.BeginEdit(true);
            // Starts at 1, so event 0 is the source. For example, an f505 value of 0x0101 in event
            // 0 gives every event Variazione for user 1.
            for (int j = 1; j < MyConst.NUM_EVENTI; j++)
                _dba.Params.f505_EFlagSMS[j] = _dba.Params.f505_EFlagSMS[0];
            ReInit();
        }


        //--------------------------------------------------------------------------------
        private void Button3_Click(object sender, EventArgs e)
        {
            // VOCALI CANCELLA
            SendKeys.SendWait("+{tab}");
            // Same sequence as the SMS clear, applied to the f506 voice flags.
            ReSave();
            dgv1.CurrentCell = dgv1.Rows[0].Cells[1];
            dgv1.BeginEdit(true);
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
                _dba.Params.f506_EFlagVOC[j] = 0x00;
            ReInit();
        }


        //--------------------------------------------------------------------------------
        private void Button4_Click(object sender, EventArgs e)
        {
            // VOCALI COPIA DA 1
            SendKeys.SendWait("+{tab}");
            ReSave();
            dgv1.CurrentCell = dgv1.Rows[0].Cells[1];
            dgv1.BeginEdit(true);
            // Copies event 0's voice word to every other event, as Button2 does for SMS.
            for (int j = 1; j < MyConst.NUM_EVENTI; j++)
                _dba.Params.f506_EFlagVOC[j] = _dba.Params.f506_EFlagVOC[0];
            ReInit();
        }


        //--------------------------------------------------------------------------------
        private void Dgv1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }


        //--------------------------------------------------------------------------------
        private void Dgv1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing TextBox across text cells, so the menu and character
            // casing are set again every time an editor is shown.
            if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["ECID"]))
            {
                // ECID gets the ADM-CID menu, so a right-click inside the editor opens code
                // choices.
                e.Control.ContextMenu = Dc05;
                ((TextBox)e.Control).CharacterCasing = CharacterCasing.Normal;
                // Removing before adding keeps a single KeyPress subscription on the reused
                // editing control, instead of one more on each edit.
                e.Control.KeyPress -= DgvCellEdit_KeyPress;
                e.Control.KeyPress += new KeyPressEventHandler(DgvCellEdit_KeyPress);
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSI"]))
            {
                // Upper casing makes typed letters match the upper-case form, while the key filter
                // already blocks anything that is not a letter.
                e.Control.ContextMenu = Dc09;
                ((TextBox)e.Control).CharacterCasing = CharacterCasing.Upper;
                e.Control.KeyPress -= DgvCellEdit_KeyPress;
                e.Control.KeyPress += new KeyPressEventHandler(DgvCellEdit_KeyPress);
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSR"]))
            {
                e.Control.ContextMenu = Dc09;
                ((TextBox)e.Control).CharacterCasing = CharacterCasing.Upper;
                e.Control.KeyPress -= DgvCellEdit_KeyPress;
                e.Control.KeyPress += new KeyPressEventHandler(DgvCellEdit_KeyPress);
            }
        }


        //--------------------------------------------------------------------------------
        private void DgvCellEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Columns["SOUT"] finds no column in this grid, so this branch is checked first, and
            // the ECID, DCSI and DCSR branches below do the filtering.
            if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["SOUT"]))
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["ECID"]))
            {
                // Control characters such as Backspace still pass. Any other non-digit is
                // swallowed by setting Handled.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSI"]))
            {
                // DCSI and DCSR accept letters only. With MaxInputLength at 2, a code is at most
                // two letters.
                if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar))
                    e.Handled = true;
            }
            else if (dgv1.CurrentCell.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["DCSR"]))
            {
                if (!char.IsControl(e.KeyChar) && !char.IsLetter(e.KeyChar))
                    e.Handled = true;
            }
        }


        //--------------------------------------------------------------------------------
        private void Dgv1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button is handled. Left-clicks keep the grid's normal behaviour.
            if (e.Button == MouseButtons.Right)
            {
                // HitTest converts the mouse position into row and column. A negative row means
                // the header or the empty area below the rows, and nothing is selected.
                hitTestInfo = dgv1.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex < 0)
                    return;
                // This remembers where the right button was released and selects that cell.
                dgv1.Rows[hitTestInfo.RowIndex].Selected = true;
                // Index 2 is ECID, and indices 3 and 4 are DCSI and DCSR, by the order in which
                // Load adds the columns. Only these code cells get a cell selection.
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    if (hitTestInfo.ColumnIndex == 2)
                        dgv1.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Selected = true;
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    if (hitTestInfo.ColumnIndex == 3 || hitTestInfo.ColumnIndex == 4) 
                        dgv1.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Selected = true;
            }
        }


        //--------------------------------------------------------------------------------
        private void Dc05_Item_Click(object sender, EventArgs e)
        {
            // The menu hangs on the editing box, so the code goes into that box and the grid's
            // own end of edit stores it, as a typed one. The key filter does not apply to it.
            dgv1.EditingControl.Text = ((MenuItem)sender).Tag.ToString();
        }


        //--------------------------------------------------------------------------------
        private void Dc09_Item_Click(object sender, EventArgs e)
        {
            // Serves both DCSI and DCSR, since Dc09 is attached to whichever of the two editors is
            // open.
            dgv1.EditingControl.Text = ((MenuItem)sender).Tag.ToString();
        }


        //--------------------------------------------------------------------------------
        public static void SetDoubleBuffered(Control control)
        {
            // set instance non-public property with name "DoubleBuffered" to true
            typeof(Control).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty
                | System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.NonPublic, null, control, new object[] { true });
        }


        //--------------------------------------------------------------------------------
        // ITAB
        //--------------------------------------------------------------------------------

        public void OnComIO(ICom com)
        {
        }
        public bool OnEnter()
        {
            // Each time the tab is shown, the layout and all rows are rebuilt from the current
            // parameters.
            return ReInit();
        }
        public bool OnLeave()
        {
            // Leaving the tab writes the grid back into the parameter arrays.
            return ReSave();
        }
        public bool ReLoad(MyDatabase dba)
        {
            // A new database object replaces the old one before the redisplay, so ShowData reads
            // the new arrays.
            _dba = dba;
            return ReInit();
        }


        //--------------------------------------------------------------------------------
        public bool ReInit()
        {
            // Protocol AePsx selects the ReInit_AePsx layout, and any other value selects
            // ReInit_SiaIp. ReSave and the row-visibility loop below make the same check.
            if (_dba.Params.f301_Protocollo[0] == (int)pProt.AePsx)
                ReInit_AePsx();
            else
                ReInit_SiaIp();

            // Hides the header row while every event's row is rewritten. The headers are shown
            // again after the layout resumes.
            dgv1.SuspendLayout();
            dgv1.ColumnHeadersVisible = false;
            // Supplies the Info text for each event. Events with an empty name end up hidden by
            // the visibility loop below.
            List<string> list = _dba.NomiEventi();
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
                ShowData((EEvento)j, list[j]);
            dgv1.ResumeLayout();
            dgv1.ColumnHeadersVisible = true;

            // dgv1.Rows.Count equals NUM_EVENTI, because the table rows are never added or removed
            // after Load.
            for (int j = 0; j < dgv1.Rows.Count; j++)
            {
                bool visible = true;
                if (_dba.Params.f301_Protocollo[0] != (int)pProt.AePsx)
                {
                    // Under any protocol other than AePsx, row indices 8 to 31 are hidden.
                    if (j >= 8 && j <= 31)
                        visible = false;
                }
                else
                {
                    // Under AePsx, only these three indices are hidden by number. Other rows are
                    // hidden only when their name is empty.
                    if (j == 34) // sirena
                        visible = false;
                    if (j == 33) // trbl
                        visible = false;
                    if (j == 35) // allarme sismico
                        visible = false;
                }
                // Applies to both protocols: an event whose name is empty is never shown.
                if (string.IsNullOrEmpty((string)dt.Rows[j]["Info"]))
                    visible = false;
                dgv1.Rows[j].Visible = visible;
            }

            return true;
        }


        //--------------------------------------------------------------------------------
        private void ReInit_AePsx()
        {
            // Under AePsx the SMS and voice columns are hidden and their flags are zeroed below,
            // so the buttons that act on them are disabled.
            button1.Enabled = false;
            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;

            // This layout shows only the ADM-CID code, one transmit check and one SMS check. Their
            // headers are renamed to describe the single choice.
            dgv1.Columns["ECID"].Visible = true;
            dgv1.Columns["DCSI"].Visible = false;
            dgv1.Columns["DCSR"].Visible = false;
            dgv1.Columns["CENI"].Visible = true;
            dgv1.Columns["CENI"].HeaderText = "Centrale\nTrasmetti\nVariazioni";
            dgv1.Columns["CENR"].Visible = false;
            dgv1.Columns["CENR"].HeaderText = "";
            dgv1.Columns["SMSI"].Visible = true;
            dgv1.Columns["SMSI"].HeaderText = "Centrale\nSMS di\nEmergenza";
            dgv1.Columns["SMSR"].Visible = false;
            dgv1.Columns["SMSR"].HeaderText = "";

            // trasmetti cen solo insorgenze
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
            {
                // Keeps bits 0 and 2 (CENI and SMSI) and copies them into bits 1 and 3 (CENR and
                // SMSR), so restore always follows the first choice. For example, 0b0110 becomes
                // 0b0100 and then 0b1100.
                int v = _dba.Params.f507_EFlagCEN[j];
                v &= 0b00000101;
                int r = v << 1;
                _dba.Params.f507_EFlagCEN[j] = (ushort)(v | r);
            }

            // azioni vocali off
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
                _dba.Params.f506_EFlagVOC[j] = 0x00;
            // The six VOC columns sit next to each other starting at VOC1, so i + j covers VOC1 to
            // VOC6.
            int i = dgv1.Columns.IndexOf(dgv1.Columns["VOC1"]);
            for (int j = 0; j < 6; j++)
            {
                dgv1.Columns[i + j].Visible = false;
            }

            // azioni sms off
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
                _dba.Params.f505_EFlagSMS[j] = 0x00;
            // SMS1 to SMS6 are likewise contiguous. They are hidden after their flags are cleared
            // above.
            i = dgv1.Columns.IndexOf(dgv1.Columns["SMS1"]);
            for (int j = 0; j < 6; j++)
            {
                dgv1.Columns[i + j].Visible = false;
            }
        }


        //--------------------------------------------------------------------------------
        private void ReInit_SiaIp()
        {
            // Under any protocol other than AePsx, all four copy and clear buttons are active.
            button1.Enabled = true;
            button2.Enabled = true;
            button3.Enabled = true;
            button4.Enabled = true;

            // dgv1 columns visibili
            dgv1.Columns["ECID"].Visible = true;
            dgv1.Columns["DCSI"].Visible = true;
            dgv1.Columns["DCSR"].Visible = true;
            dgv1.Columns["CENI"].Visible = true;
            dgv1.Columns["CENI"].HeaderText = "Centrale\nTrasmetti\nAllarme";
            dgv1.Columns["CENR"].Visible = true;
            dgv1.Columns["CENR"].HeaderText = "Centrale\nTrasmetti\nRipristino";
            dgv1.Columns["SMSI"].Visible = true;
            dgv1.Columns["SMSI"].HeaderText = "Centrale\nSMS di\nAllarme";
            dgv1.Columns["SMSR"].Visible = true;
            dgv1.Columns["SMSR"].HeaderText = "Centrale\nSMS di\nRipristino";

            // azioni vocali
            int i = dgv1.Columns.IndexOf(dgv1.Columns["VOC1"]);
            bool val;
            // Voice columns can appear only when both parameter bytes equal 0xAA. Any other value
            // hides all six.
            if (_dba.Params.f201_Mod_Enabled[0] == 0xAA && _dba.Params.f204_Mod_MsgVocali[0] == 0xAA)
                val = true;
            else
                val = false;
            for (int j = 0; j < 6; j++)
            {
                // User j+1's phone number is read from f213_Mod_NTel[j]. An empty number hides
                // that user's column even when the feature is on.
                string nt = _dba.Params.BytesToString(_dba.Params.f213_Mod_NTel[j]);
                if (!val || string.IsNullOrEmpty(nt))
                    dgv1.Columns[i + j].Visible = false;
                else
                    dgv1.Columns[i + j].Visible = true;
            }

            // azioni sms visibili
            i = dgv1.Columns.IndexOf(dgv1.Columns["SMS1"]);
            // SMS columns need the same module byte, plus the SMS byte instead of the voice byte.
            if (_dba.Params.f201_Mod_Enabled[0] == 0xAA && _dba.Params.f203_Mod_SmsUtenti[0] == 0xAA)
                val = true;
            else
                val = false;
            for (int j = 0; j < 6; j++)
            {
                string nt = _dba.Params.BytesToString(_dba.Params.f213_Mod_NTel[j]);
                if (!val || string.IsNullOrEmpty(nt))
                    dgv1.Columns[i + j].Visible = false;
                else
                    dgv1.Columns[i + j].Visible = true;
            }
        }


        //--------------------------------------------------------------------------------
        public bool ReSave()
        {
            // Commits any open cell edit into the DataTable, so the cells read below hold the
            // latest value.
            dgv1.EndEdit();
            // The layout routine runs before SaveData. SaveData then overwrites the code fields
            // and all three flag words of every event from the grid, so the grid contents decide
            // what is stored.
            if (_dba.Params.f301_Protocollo[0] == (int)pProt.AePsx)
                ReInit_AePsx();
            else
                ReInit_SiaIp();
            for (int j = 0; j < MyConst.NUM_EVENTI; j++)
                SaveData((EEvento)j);
            return true;
        }


        //--------------------------------------------------------------------------------
        private void ShowData(EEvento e, string text)
        {
            // Row index equals the event number. For example, EEvento value 5 fills the row with
            // ID 6.
            dt.Rows[(int)e]["Info"] = text;

            // 502 Evento ADM CID
            dt.Rows[(int)e]["ECID"] = _dba.Params.BytesToString(_dba.Params.f502_ECCid[(int)e]);

            // 503 Evento SiaDcs - ALLARME
            dt.Rows[(int)e]["DCSI"] = _dba.Params.BytesToString(_dba.Params.f503_EDcsI[(int)e]);

            // 504 Evento SiaDcs - RIPRISTINO
            dt.Rows[(int)e]["DCSR"] = _dba.Params.BytesToString(_dba.Params.f504_EDcsR[(int)e]);

            // 507 Flag CEN evento
            int v = _dba.Params.f507_EFlagCEN[(int)e];
            // i is the grid index of CENI, used directly as the DataTable column index. This works
            // only while both orders stay the same.
            int i = dgv1.Columns.IndexOf(dgv1.Columns["CENI"]);
            // Bit j sets the check in column i + j. For example, v = 0x0009 gives CENI true, CENR
            // false, SMSI false and SMSR true.
            for (int j = 0; j < 4; j++) // 4 bits=4 colonne
            {
                bool bb = false;
                if ((v & (1 << j)) != 0)
                    bb = true;
                dt.Rows[(int)e][i + j] = bb;
            }

            // 505 Flag SMS evento
            v = _dba.Params.f505_EFlagSMS[(int)e];
            // For user j+1, bit j means alarm and bit j+8 means restore. For example, v = 0x0101
            // gives SMS1 "Variazione", and v = 0x0400 gives SMS3 "Ripristino".
            i = dgv1.Columns.IndexOf(dgv1.Columns["SMS1"]);
            for (int j = 0; j < 6; j++)
            {
                Actions val1 = Actions.None;
                if ((v & (1 << j)) != 0)
                    val1 |= Actions.Allarme;
                if ((v & (1 << (j + 8))) != 0)
                    val1 |= Actions.Ripristino;
                // None is written as an empty string, which matches the empty item added to the
                // combo, so the cell shows blank.
                if (val1 == Actions.None)
                    dt.Rows[(int)e][i + j] = "";
                else
                    dt.Rows[(int)e][i + j] = val1.ToString();
            }

            // 506 Flag VOC evento
            v = _dba.Params.f506_EFlagVOC[(int)e];
            // Voice flags use the same bit layout as SMS, but read from the f506 word.
            i = dgv1.Columns.IndexOf(dgv1.Columns["VOC1"]);
            for (int j = 0; j < 6; j++)
            {
                Actions val1 = Actions.None;
                if ((v & (1 << j)) != 0)
                    val1 |= Actions.Allarme;
                if ((v & (1 << (j + 8))) != 0)
                    val1 |= Actions.Ripristino;
                if (val1 == Actions.None)
                    dt.Rows[(int)e][i + j] = "";
                else
                    dt.Rows[(int)e][i + j] = val1.ToString();
            }
        }


        //--------------------------------------------------------------------------------
        private void SaveData(EEvento e)
        {
            // 502 Evento ADM CID (a cleared code cell holds DBNull, which ToString turns into an empty code)
            _dba.Params.StringToBytes(dgv1.Rows[(int)e].Cells["ECID"].Value.ToString(), _dba.Params.f502_ECCid[(int)e]);

            // 503 Evento SiaDcs - ALLARME
            _dba.Params.StringToBytes(dgv1.Rows[(int)e].Cells["DCSI"].Value.ToString(), _dba.Params.f503_EDcsI[(int)e]);

            // 504 Evento SiaDcs - RIPRISTINO
            _dba.Params.StringToBytes(dgv1.Rows[(int)e].Cells["DCSR"].Value.ToString(), _dba.Params.f504_EDcsR[(int)e]);

            // 507 Flag CEN centrale
            int v = 0x0000;
            // Rebuilds the f507 word from the four check cells. For example, CENI and SMSI checked
            // give bits 0 and 2, so v = 0x0005.
            int i = dgv1.Columns.IndexOf(dgv1.Columns["CENI"]);
            for (int j = 0; j < 4; j++)
            {
                int k = 1 << j;
                // The direct bool cast needs a value in each of the four check cells. ShowData
                // writes all four for every row.
                if ((bool)dgv1.Rows[(int)e].Cells[i + j].Value)
                    v |= k;
            }
            _dba.Params.f507_EFlagCEN[(int)e] = (ushort)v;

            // 505 Flag SMS utente
            v = 0x0000;
            // Starts from 0, so any combo that is empty or DBNull adds no bits for its user.
            i = dgv1.Columns.IndexOf(dgv1.Columns["SMS1"]);
            for (int j = 0; j < 6; j++)
            {
                int v2 = 0x0000;
                // A combo left at DBNull contributes no bits, the same as the empty item.
                if (dgv1.Rows[(int)e].Cells[i + j].Value != DBNull.Value)
                {
                    string s = (string)dgv1.Rows[(int)e].Cells[i + j].Value;
                    // The text is compared with enum names. For example, "Ripristino" in SMS3 (j =
                    // 2) sets bit 10, giving 0x0400, and "Variazione" sets both bit 2 and bit 10.
                    if (s == Actions.Allarme.ToString())
                        v2 |= (1 << j);
                    else if (s == Actions.Ripristino.ToString())
                        v2 |= (1 << (j + 8));
                    else if (s == Actions.Variazione.ToString())
                        v2 |= (1 << j) | (1 << (j + 8));
                }
                v |= v2;
            }
            // The cast to ushort fits, since the highest bit used is 5 + 8 = 13.
            _dba.Params.f505_EFlagSMS[(int)e] = (ushort)v;

            // 506 Flag VMS utente
            v = 0x0000;
            // Rebuilt with the same bit layout as the SMS word above.
            i = dgv1.Columns.IndexOf(dgv1.Columns["VOC1"]);
            for (int j = 0; j < 6; j++)
            {
                int v2 = 0x0000;
                if (dgv1.Rows[(int)e].Cells[i + j].Value != DBNull.Value)
                {
                    string s = (string)dgv1.Rows[(int)e].Cells[i + j].Value;
                    if (s == Actions.Allarme.ToString())
                        v2 |= (1 << j);
                    else if (s == Actions.Ripristino.ToString())
                        v2 |= (1 << (j + 8));
                    else if (s == Actions.Variazione.ToString())
                        v2 |= (1 << j) | (1 << (j + 8));
                }
                v |= v2;
            }
            // Stored per event. ReInit_AePsx clears this word again the next time the AePsx layout
            // is applied.
            _dba.Params.f506_EFlagVOC[(int)e] = (ushort)v;
        }
    }
}
