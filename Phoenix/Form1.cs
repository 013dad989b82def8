/*
 * Builds the configurator's main window and sends every user action through one shared MyDatabase
 * and one ICom link. Switching pages runs LeaveCurrent and then EnterCurrent, so the old screen
 * writes its edits into _dba.Params before the new one reads them. Menu commands that talk to the
 * device ask for the installer PIN, run the exchange in a modal FormProgress and report in the
 * status strip. Whenever the parameters are replaced, ReLoadAll refreshes every screen. The analog
 * page is handled apart: its eight panels are rebuilt on each entry and fed by a polling timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Phoenix.Data;
using Phoenix.Forms.SerialLink;
using Phoenix.IOCom;
using Phoenix.IOMsg;
using Phoenix.Tabs;

namespace Phoenix
{
    /// <summary>
    /// The main window: one MyDatabase, one link to the device, and a tab for each screen. Each
    /// ITab gets OnEnter when its tab is shown, OnLeave when it is left, OnComIO when the link
    /// changes and ReLoad when the parameters are replaced.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Shared by every screen and dialog. OpenParams replaces its Params, never the object
        /// itself, so the screens' references stay valid.
        /// </summary>
        MyDatabase _dba = new MyDatabase();
        /// <summary>
        /// The link in use, which Connect replaces. Screens get the instance that is current when
        /// they are built, and afterwards learn of a new one only through OnComIO in SetCom.
        /// </summary>
        ICom _com;

        TabControl tabControl1;
        TabPage _pageAnalogica;
        /// <summary>
        /// The page whose screens last got OnEnter, or null after LeaveCurrent. A second
        /// LeaveCurrent therefore does nothing, and a pending ADC tick does not restart the timer.
        /// </summary>
        TabPage _current;
        /// <summary>
        /// Maps each page to the screens on it. The analog page has no entry, so EnterCurrent and
        /// LeaveCurrent test for it before indexing; looking up a missing key would throw.
        /// </summary>
        readonly Dictionary<TabPage, List<ITab>> _tabs = new Dictionary<TabPage, List<ITab>>();
        /// <summary>
        /// Eight analog panels, all null until the first CreateAnalogica. SaveAnalogica and
        /// AdcTimer_Tick index them directly, so they must run only after the analog page was
        /// entered or ReLoadAll has run.
        /// </summary>
        readonly Tab3_Analogica[] _analogica = new Tab3_Analogica[8];
        TableLayoutPanel _analogicaPanel;
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, so polls never run alongside tab switches
        /// or menu commands.
        /// </summary>
        Timer _adcTimer;

        ToolStripStatusLabel lblTitle;
        ToolStripStatusLabel lblText;

        public Form1()
        {
            Text = "Phoenix";
            Font = new Font("Verdana", 8.25F);
            ClientSize = new Size(1100, 720);
            _com = new Usb(IntPtr.Zero);
            LoadCodeTables();

            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            // The factory runs inside AddRows right away, so each of the eight rows gets its index
            // (0-7) and the link as it is at this moment.
            AddRows("Ingressi", i => new Tab3_Ingresso(i, _dba, _com));
            AddRows("Uscite", i => new Tab3_Uscita(i, _dba, _com));
            _pageAnalogica = new TabPage("Analogica");
            _analogicaPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 2 };
            for (int i = 0; i < 4; i++) _analogicaPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            for (int i = 0; i < 2; i++) _analogicaPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            _pageAnalogica.Controls.Add(_analogicaPanel);
            tabControl1.TabPages.Add(_pageAnalogica);
            AddPage("Messaggi Utente", new Tab4_MessaggiUtente(_dba, _com));
            AddPage("Eventi e Azioni", new Tab5_EventiAzioni2(_dba, _com));
            AddPage("Test Live", new TabX_TestLive2(_dba, _com));
            AddPage("Test Live Orologio", new TabX_TestLive(_dba, _com));
            // Deselecting fires before SelectedIndexChanged, so the old page saves its edits
            // before the new one loads them.
            tabControl1.Deselecting += (s, e) => LeaveCurrent();
            tabControl1.SelectedIndexChanged += (s, e) => EnterCurrent();

            // Runs only while the analog page is shown: EnterCurrent starts it and LeaveCurrent
            // stops it.
            _adcTimer = new Timer { Interval = 500 };
            _adcTimer.Tick += AdcTimer_Tick;

            var status = new StatusStrip();
            lblTitle = new ToolStripStatusLabel { Font = new Font("Verdana", 8.25F, FontStyle.Bold) };
            lblText = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            ProgressBar = new ToolStripProgressBar { Visible = false, Size = new Size(300, 16) };
            status.Items.AddRange(new ToolStripItem[] { lblTitle, lblText, ProgressBar });

            var menu = new MenuStrip();
            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("Apri ...", null, (s, e) => Apri());
            file.DropDownItems.Add("Salva ...", null, (s, e) => Salva());
            file.DropDownItems.Add("Default", null, (s, e) => Default());
            var device = new ToolStripMenuItem("Dispositivo");
            device.DropDownItems.Add("Collegamento ...", null, (s, e) => Collegamento());
            device.DropDownItems.Add("Log collegamento", null, (s, e) => _com.Logger());
            device.DropDownItems.Add("Leggi parametri", null, (s, e) => ReadParams());
            device.DropDownItems.Add("Scrivi parametri", null, (s, e) => ProgParams());
            var events = new ToolStripMenuItem("Leggi eventi");
            events.DropDownItems.Add("Ultimi 50", null, (s, e) => ReadEvents(FormProgress.Action.ReadEvents50));
            events.DropDownItems.Add("Ultimi 100", null, (s, e) => ReadEvents(FormProgress.Action.ReadEvents100));
            events.DropDownItems.Add("Ultimi 200", null, (s, e) => ReadEvents(FormProgress.Action.ReadEvents200));
            events.DropDownItems.Add("Tutti", null, (s, e) => ReadEvents(FormProgress.Action.ReadEventsAll));
            device.DropDownItems.Add(events);
            device.DropDownItems.Add("Aggiorna firmware ...", null, (s, e) => AggiornaFirmware());
            menu.Items.AddRange(new ToolStripItem[] { file, device });

            Controls.Add(tabControl1);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;
            // SelectedIndexChanged is not raised for the page shown at start, so the first page is
            // entered here.
            Shown += (s, e) => EnterCurrent();
            // Leaving first puts the shown page's edits into the parameters; only then is the link
            // closed.
            FormClosing += (s, e) => { LeaveCurrent(); _com.Close(); };
        }

        public MyDatabase Database => _dba;
        public ICom Com => _com;
        public ToolStripProgressBar ProgressBar { get; }

        public void ShowText(string title, string text)
        {
            lblTitle.Text = title;
            lblText.Text = text;
        }

        public void ShowPBar() => ProgressBar.Visible = true;

        public void HidePBar() => ProgressBar.Visible = false;

        /// <summary>
        /// Puts eight rows from the factory, indices 0 to 7, in a scrolling top-down list on a new
        /// page. Every row must also be an ITab, or the cast throws InvalidCastException.
        /// </summary>
        void AddRows(string title, Func<int, UserControl> row)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            var rows = new List<ITab>();
            for (int i = 0; i < 8; i++)
            {
                var r = row(i);
                panel.Controls.Add(r);
                rows.Add((ITab)r);
            }
            var page = new TabPage(title);
            page.Controls.Add(panel);
            tabControl1.TabPages.Add(page);
            _tabs[page] = rows;
        }

        /// <summary>
        /// A page holding one screen that fills it; the screen must also be an ITab, or the cast
        /// throws.
        /// </summary>
        void AddPage(string title, UserControl tab)
        {
            var page = new TabPage(title);
            tab.Dock = DockStyle.Fill;
            page.Controls.Add(tab);
            tabControl1.TabPages.Add(page);
            _tabs[page] = new List<ITab> { (ITab)tab };
        }

        /// <summary>
        /// Yields lazily over every registered screen; the analog panels are not among them.
        /// </summary>
        IEnumerable<ITab> AllTabs()
        {
            foreach (var list in _tabs.Values)
                foreach (var t in list) yield return t;
        }

        /// <summary>
        /// Makes the selected page current. With no page selected, _current stays null and no
        /// screen is called.
        /// </summary>
        void EnterCurrent()
        {
            _current = tabControl1.SelectedTab;
            if (_current == _pageAnalogica)
            {
                // The panels read the parameters as they are now, so nothing stale is written back.
                CreateAnalogica();
                _adcTimer.Start();
            }
            else if (_current != null)
                foreach (var t in _tabs[_current]) t.OnEnter();
        }

        /// <summary>
        /// Leaves the shown tab, which saves its edits into the parameters.
        /// </summary>
        public void LeaveCurrent()
        {
            // The timer stops before the panels are read back, so polling ends with the page.
            if (_current == _pageAnalogica)
            {
                _adcTimer.Stop();
                SaveAnalogica();
            }
            else if (_current != null)
                foreach (var t in _tabs[_current]) t.OnLeave();
            _current = null;
        }

        /// <summary>
        /// The shown tab's OnLeave saves its edits into the parameters; it stays shown.
        /// </summary>
        void SaveShownTab()
        {
            // On the analog page this also rebuilds the panels from the values just saved and
            // restarts polling.
            LeaveCurrent();
            EnterCurrent();
        }

        /// <summary>
        /// The parameters were replaced: every screen shows the new ones.
        /// </summary>
        void ReLoadAll()
        {
            foreach (var t in AllTabs())
                if (((Control)t).Created) t.ReLoad(_dba);
            // The panels are rebuilt even when their page is hidden, so a later SaveAnalogica
            // writes the new values and not the replaced ones.
            CreateAnalogica();
        }

        void SetCom(ICom com)
        {
            _com = com;
            // Every screen is told, even when the link failed to open, so no screen keeps holding
            // the closed one.
            foreach (var t in AllTabs()) t.OnComIO(com);
        }

        void CreateAnalogica()
        {
            // Clear only detaches the old panels without disposing them, hence the Dispose below.
            _analogicaPanel.Controls.Clear();
            for (int i = 0; i < 8; i++)
            {
                _analogica[i]?.Dispose();
                _analogica[i] = new Tab3_Analogica(_dba, i) { Dock = DockStyle.Fill };
                // Panel i goes to column i % 4, row i / 4: panel 5 sits at column 1, row 1.
                _analogicaPanel.Controls.Add(_analogica[i], i % 4, i / 4);
            }
        }

        void SaveAnalogica()
        {
            // Copies each panel's three thresholds and two flags back into the parameters; the
            // ushort casts keep only the low 16 bits of each threshold.
            for (int i = 0; i < 8; i++)
            {
                var a = _analogica[i];
                _dba.Params.f407_IAdcH[i] = (ushort)a.AdcH;
                _dba.Params.f408_IAdcM[i] = (ushort)a.AdcM;
                _dba.Params.f409_IAdcL[i] = (ushort)a.AdcL;
                // Clears only the ChiusoAnom and Bilanciato bits and keeps every other bit of the
                // input's flag word; the panel's choices are then set again.
                int flag = _dba.Params.f402_IFlag[i] & ~(int)(pIFlags.ChiusoAnom | pIFlags.Bilanciato);
                if (a.ChiusoAnom) flag |= (int)pIFlags.ChiusoAnom;
                if (a.Bilanciato) flag |= (int)pIFlags.Bilanciato;
                _dba.Params.f402_IFlag[i] = (ushort)flag;
            }
        }

        void AdcTimer_Tick(object sender, EventArgs e)
        {
            // Stopped during the exchange so a slow reply never lets ticks pile up. It is
            // restarted only while the analog page is still current, so a tick after leaving ends
            // the polling.
            _adcTimer.Stop();
            var adc = new xCmd_Adc_Last();
            // With the link closed or the exchange failed, the panels get no value on this tick.
            if (_com.IsOpen() && _com.MsgSndRcv(adc, 500, 1))
                for (int i = 0; i < 8; i++) _analogica[i].AddValue(adc.AdcRead[i]);
            if (_current == _pageAnalogica) _adcTimer.Start();
        }

        /// <summary>
        /// Loads the code tables from Files/Inpostazioni; a missing file gets the built-in table.
        /// </summary>
        void LoadCodeTables()
        {
            LoadOrSave(_dba.FileAdmCid(), _dba.AdmCid.Load, _dba.AdmCid.Save);
            LoadOrSave(_dba.FileSiaDcs(), _dba.SiaDcs.Load, _dba.SiaDcs.Save);
            LoadOrSave(_dba.FileMccMnc(), _dba.MccMnc.Load, _dba.MccMnc.Save);
        }

        /// <summary>
        /// An existing file is loaded and the result ignored. For a missing one, the folder is
        /// created and the table held in memory is written out, so the next start loads it.
        /// </summary>
        static void LoadOrSave(string file, Func<string, bool> load, Func<string, bool> save)
        {
            if (File.Exists(file))
            {
                load(file);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            save(file);
        }

        public void Collegamento()
        {
            using (var f = new FormSerialLink())
            {
                if (f.ShowDialog(this) != DialogResult.OK) return;
                // For UDP the local port is passed where the port name would go.
                Connect(f.Udp, f.Udp ? f.LocalPort : f.PortName, f.BaudRate);
            }
        }

        /// <summary>
        /// Closes the old link, opens the chosen one and hands it to every tab.
        /// </summary>
        public bool Connect(bool udp, string port, string baudRate)
        {
            // The old link is closed even if the new one then fails to open, leaving the new,
            // possibly unopened, link as the only one.
            _com.Close();
            ICom com = udp ? new Udp(Handle) : new Usb(Handle);
            // A UDP link opens with an empty first argument and the local port; a serial link
            // opens with the port name and the baud rate.
            bool ok = udp ? com.Open("", port) : com.Open(port, baudRate);
            SetCom(com);
            ShowText("INFO", (ok ? "Collegato " : "Collegamento fallito ") + com.Settings);
            return ok;
        }

        public bool ReadParams()
        {
            // A cancelled PIN prompt, or a progress dialog that does not end with OK, returns
            // false and leaves the screens as they were.
            if (!Utility.LoopEnterPin(_dba, _com, Access.L3_Installatore)) return false;
            using (var fp = new FormProgress(_dba, _com, FormProgress.Action.ReadParams))
            {
                if (fp.ShowDialog(this) != DialogResult.OK) return false;
            }
            // The read replaced the parameters, so every screen reloads.
            ReLoadAll();
            ShowText("INFO", "Parametri letti da " + _dba.SN);
            return true;
        }

        public bool ProgParams()
        {
            // The shown page's edits must be in the parameters before the parameters are written
            // to the device.
            SaveShownTab();
            if (!Utility.LoopEnterPin(_dba, _com, Access.L3_Installatore)) return false;
            using (var fp = new FormProgress(_dba, _com, FormProgress.Action.ProgParams))
            {
                if (fp.ShowDialog(this) != DialogResult.OK) return false;
            }
            ShowText("INFO", "Parametri scritti");
            return true;
        }

        public bool ReadEvents(FormProgress.Action action)
        {
            if (!Utility.LoopEnterPin(_dba, _com, Access.L3_Installatore)) return false;
            List<LogEventEntry> events;
            using (var fp = new FormProgress(_dba, _com, action))
            {
                if (fp.ShowDialog(this) != DialogResult.OK) return false;
                // The list is taken before the dialog is disposed.
                events = fp.EventEntries;
            }
            string path = _dba.PathFileLog();
            Directory.CreateDirectory(path);
            // One file per read, named from the serial number and the local time down to the
            // second.
            string file = Path.Combine(path, string.Format("{0}_{1:yyyyMMdd_HHmmss}.xml", _dba.SN, DateTime.Now));
            using (var w = new StreamWriter(file))
                new XmlSerializer(typeof(List<LogEventEntry>)).Serialize(w, events);
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = events, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            var window = new Form { Text = "Eventi " + _dba.SN + " - " + file, ClientSize = new Size(1000, 500) };
            window.Controls.Add(grid);
            // Shown modeless and owned by this form, so work can go on while it is open.
            window.Show(this);
            ShowText("INFO", events.Count + " eventi salvati in " + file);
            return true;
        }

        void AggiornaFirmware()
        {
            string path = _dba.PathFileUpl();
            Directory.CreateDirectory(path);
            using (var f = new OpenFileDialog { InitialDirectory = path, Filter = "Intel HEX (*.hex)|*.hex|Tutti i file (*.*)|*.*" })
            {
                if (f.ShowDialog(this) == DialogResult.OK) UploadFirmware(f.FileName);
            }
        }

        public bool UploadFirmware(string file)
        {
            // A line with a bad hex digit throws FormatException, which is not caught here.
            byte[] image = ReadIntelHex(file);
            var signature = new AppSignature(ref image, SignatureID.FW_APPL);
            // The image is checked before the PIN prompt, so a file without firmware never reaches
            // the device.
            if (signature.SignatureId == SignatureID.UNDEFINED)
            {
                MessageBoxEx.Show("Il file non contiene un firmware valido", "Aggiorna firmware", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!Utility.LoopEnterPin(_dba, _com, Access.L3_Installatore)) return false;
            using (var fp = new FormProgress(_dba, _com, FormProgress.Action.UploadFirmware, signature, image))
            {
                if (fp.ShowDialog(this) != DialogResult.OK) return false;
            }
            ShowText("INFO", "Firmware " + signature.VersionStr + " caricato");
            return true;
        }

        /// <summary>
        /// An Intel HEX file as an image: byte address = image index, 0xFF where the file writes
        /// nothing. A line too short for its byte count gives an empty image, which holds no firmware.
        /// </summary>
        public static byte[] ReadIntelHex(string file)
        {
            var data = new SortedDictionary<int, byte>();
            int upper = 0, size = 0;
            // Lines that do not start with ':' are skipped.
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (!line.StartsWith(":")) continue;
                // A record is ':' followed by count (2 hex digits), address (4), type (2), data (2
                // per byte) and checksum (2). That is 11 characters without data, so a count of 4
                // needs at least 19.
                int count = line.Length < 11 ? -1 : int.Parse(line.Substring(1, 2), NumberStyles.HexNumber);
                if (count < 0 || line.Length < 11 + 2 * count) return new byte[0];
                int address = int.Parse(line.Substring(3, 4), NumberStyles.HexNumber);
                int type = int.Parse(line.Substring(7, 2), NumberStyles.HexNumber);
                byte[] bytes = new byte[count];
                for (int i = 0; i < count; i++) bytes[i] = byte.Parse(line.Substring(9 + 2 * i, 2), NumberStyles.HexNumber);
                if (type == 0)
                {
                    // Type 0 is data, stored at the base from the last type 2 or 4 record plus the
                    // record's address.
                    for (int i = 0; i < count; i++) data[upper + address + i] = bytes[i];
                    // size is kept one past the highest address written.
                    size = Math.Max(size, upper + address + count);
                }
                else if (type == 1) break;
                else if (type == 2) upper = (bytes[0] << 8 | bytes[1]) << 4;
                else if (type == 4) upper = (bytes[0] << 8 | bytes[1]) << 16;
            }
            // The image starts at address 0, and the gaps stay 0xFF. For example, data at
            // 0x00-0x0F plus one byte at 0x20 give 33 bytes, of which 0x10-0x1F are 0xFF.
            byte[] image = new byte[size];
            for (int i = 0; i < size; i++) image[i] = 0xFF;
            foreach (var d in data) image[d.Key] = d.Value;
            return image;
        }

        void Apri()
        {
            string path = _dba.PathFileCfg();
            Directory.CreateDirectory(path);
            using (var f = new OpenFileDialog { InitialDirectory = path })
            {
                if (f.ShowDialog(this) == DialogResult.OK) OpenParams(f.FileName);
            }
        }

        /// <summary>
        /// A file that does not load shows a message and changes nothing.
        /// </summary>
        public bool OpenParams(string file)
        {
            MyParams p = _dba.Params.Load(file);
            if (p == null)
            {
                MessageBoxEx.Show("Il file non contiene una configurazione valida", "Apri", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            _dba.Params = p;
            ReLoadAll();
            ShowText("INFO", "Aperto " + file);
            return true;
        }

        void Salva()
        {
            string path = _dba.PathFileCfg();
            Directory.CreateDirectory(path);
            using (var f = new SaveFileDialog { InitialDirectory = path })
            {
                if (f.ShowDialog(this) == DialogResult.OK) SaveParams(f.FileName);
            }
        }

        public bool SaveParams(string file)
        {
            // Puts the shown page's edits into the parameters before writing the file.
            SaveShownTab();
            bool ok = _dba.Params.Save(file);
            ShowText("INFO", (ok ? "Salvato " : "Salvataggio fallito ") + file);
            return ok;
        }

        /// <summary>
        /// The factory defaults: the roles first, as Defaults_CodiceEventi asks.
        /// </summary>
        public void Default()
        {
            _dba.Defaults_IngressiUscite();
            _dba.Defaults_CodiceEventi();
            _dba.Defaults_EventiAzioni();
            _dba.Defaults_MessaggiUtente();
            // Every screen then shows the defaults.
            ReLoadAll();
        }
    }
}
