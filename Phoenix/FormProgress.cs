/*
 * Runs one exchange with a device over an ICom link inside a borderless dialog: reading or writing
 * the parameter blocks, reading events from a circular log, or uploading a firmware image. Load
 * starts a one-shot timer whose tick dispatches on the Action given to the constructor. Each
 * Execute method first enters service mode and then calls a worker that exchanges fixed-size
 * segments and advances the progress bar. Results go into the shared MyDatabase (serial number,
 * firmware version, parameters) or into EventEntries. Success closes with OK; failure turns the
 * bar red and enables Riprova, which reruns the whole action, while Annulla closes with Cancel.
 */
using Phoenix.Data;
using Phoenix.IOCom;
using Phoenix.IOMsg;
using ProgressBarEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Phoenix
{
    public class FormProgress : Form
    {
        public enum Action
        {
            ProgParams,     // programma i parametri
            ReadParams,     // legge i parametri
            ReadEvents50,   // legge gli ultimi 50 eventi
            ReadEvents100,  // legge gli ultimi 100 eventi
            ReadEvents200,  // legge gli ultimi 200 eventi
            ReadEventsAll,  // legge tutti gli eventi
            UploadFirmware  // upload del firmware
        }

        /// <summary>
        /// Shared with the caller: ReadParams and ReadEvents store SN and FW in it, ReadParams
        /// replaces Params, and ProgParams writes checksum fields into Params before sending it.
        /// </summary>
        private MyDatabase _dba;
        /// <summary>
        /// Every exchange goes through MsgSndRcv, and a false result aborts the current action;
        /// UploadFw also chooses its chunk size from the concrete type.
        /// </summary>
        private ICom _com;
        /// <summary>
        /// Chooses the label texts and the Execute method run by each tick; the three capped
        /// ReadEvents values differ from ReadEventsAll only in how many events are read.
        /// </summary>
        private Action _action;

        /// <summary>
        /// Set only by the five-argument constructor and read only by UploadFw, where the
        /// signature's code start block and block count bound the pages taken from _fwImage.
        /// </summary>
        AppSignature _fwSignature;
        byte[] _fwImage;

        /// <summary>
        /// The events read by the ReadEvents actions, newest first.
        /// </summary>
        public List<LogEventEntry> EventEntries { get; } = new List<LogEventEntry>();

        /// <summary>
        /// Created in Load, so StartExecute needs Load to have run; the 100 ms interval is the
        /// delay between a start and the action running.
        /// </summary>
        private System.Windows.Forms.Timer _execute;

        /// <summary>
        /// This constructor does not hook Load, so nothing is run.
        /// </summary>
        public FormProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used for every action that needs no firmware image.
        /// </summary>
        public FormProgress( MyDatabase dba, ICom com, Action action )
        {
            InitializeComponent();

            _dba = dba;
            _com = com;
            _action = action;

            Load += new EventHandler( FormProgress_Load ) ;

            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Used for UploadFirmware; the signature and the image are kept as given.
        /// </summary>
        public FormProgress( MyDatabase dba, ICom com, Action action, AppSignature fw, byte[] image )
        {
            InitializeComponent();

            _dba = dba;
            _com = com;
            _action = action;
            _fwSignature = fw;
            _fwImage = image;

            Load += new EventHandler( FormProgress_Load ) ;

            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void FormProgress_Load( object sender, EventArgs e )
        {
            // The work is started by a timer instead of running in Load, so the dialog can appear
            // before the blocking exchange begins.
            _execute = new System.Windows.Forms.Timer();
            _execute.Interval = 100;
            _execute.Tick += new EventHandler( _execute_Tick );

            // The designer range of the bar is replaced here, and each worker sets its own range
            // again once it knows the size of the work.
            progressBarEx2.Minimum = 0 ;
            progressBarEx2.Maximum = 100 ;
            progressBarEx2.Value = 0 ;

            button1.Click += new EventHandler( Button1_Click );
            button3.Click += new EventHandler( Button3_Click );

            StartExecute();
        }

        /// <summary>
        /// A retry repeats the whole action, starting again from entering service mode.
        /// </summary>
        private void Button1_Click( object sender, EventArgs e )
        {
            StartExecute();
        }

        private void Button3_Click( object sender, EventArgs e )
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Called from Load and by Riprova: it resets the bar to blue at zero and arms the timer,
        /// so the action itself runs on the next tick.
        /// </summary>
        private void StartExecute()
        {
            if (_action == Action.ReadParams) { label1.Text = "Lettura parametri ..." ; }
            else if (_action == Action.ProgParams) { label1.Text = "Scrittura parametri ..."; }
            else if (_action == Action.UploadFirmware) { label1.Text = "Aggiornamento firmware ..."; }
            else { label1.Text = "Lettura eventi ..."; }

            progressBarEx2.Value = 0 ;
            progressBarEx2.ProgressColor = Color.SteelBlue ;
            // Retry stays disabled while the action runs and is enabled again only on error.
            button1.Enabled = false ;

            _execute.Start();
        }

        /// <summary>
        /// The bar is left where the failure stopped it, so its red part shows how far the action
        /// got.
        /// </summary>
        private void OnExecuteError()
        {
            if      ( _action == Action.ReadParams   ) { label1.Text = "Lettura parametri fallita" ; }
            else if ( _action == Action.ProgParams   ) { label1.Text = "Scrittura parametri fallita"; }
            else if ( _action == Action.UploadFirmware ) { label1.Text = "Aggiornamento firmware fallito" ; }
            else                      { label1.Text = "Lettura eventi fallita"; }

            progressBarEx2.ProgressColor = Color.Red ;
            button1.Enabled = true ;
        }
        private void _execute_Tick( object sender, EventArgs e )
        {
            // Stopped first so each start runs the action only once; a retry starts the timer
            // again.
            _execute.Stop();

            DialogResult result = DialogResult.OK ;

            switch (_action)
            {
                case Action.ReadParams:
                    result = ExecuteReadParams();
                    break;

                case Action.ProgParams:
                    result = ExecuteProgParams();
                    break;

                case Action.UploadFirmware:
                    result = ExecuteUploadFw();
                    break;

                default:
                    result = ExecuteReadEvents();
                    break;
            }

            // On failure the dialog stays open in red with Retry enabled; only OK closes it.
            if (result != DialogResult.OK)
            {
                OnExecuteError();
                return;
            }

            this.DialogResult = result;
            this.Close();
        }

        /// <summary>
        /// Enters service mode, then reads; any failed message returns Abort, which the tick turns
        /// into the error state.
        /// </summary>
        private DialogResult ExecuteReadParams()
        {
            xCmd_Service_Enter cmd = new xCmd_Service_Enter();
            cmd.Mode = WorkingMode.Service;
            if (!_com.MsgSndRcv(cmd, 500, 2))
            {
                return DialogResult.Abort;
            }

            if (!ReadParams())
            {
                return DialogResult.Abort;
            }

            return DialogResult.OK;
        }

        private DialogResult ExecuteProgParams()
        {
            xCmd_Service_Enter cmd = new xCmd_Service_Enter();
            cmd.Mode = WorkingMode.Service;
            if (!_com.MsgSndRcv(cmd, 500, 2))
            {
                return DialogResult.Abort;
            }

            if (!ProgParams())
            {
                return DialogResult.Abort;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Reads system info and the parameter layout, then every block in the layout, and rebuilds
        /// MyParams from the collected bytes. For example, with StartBlock 2 and BlocksNum 3,
        /// blocks 2, 3 and 4 are read at offsets 0, 256 up to 1792, filling buff from 0 to 6143 and
        /// taking the bar to 6144.
        /// </summary>
        private bool ReadParams()
        {
            xCmd_Get_Sys_Info cmdI = new xCmd_Get_Sys_Info();
            if (!_com.MsgSndRcv(cmdI, 500, 2))
            {
                return false;
            }

            // Serial number and firmware version are stored before the parameters are read, so
            // they are kept even if a later step fails.
            this._dba.SN = cmdI.SerialNumber;
            this._dba.FW = cmdI.FirmwareVersion;

            xCmd_Get_Par_Info cmd = new xCmd_Get_Par_Info();
            if (!_com.MsgSndRcv(cmd, 500, 2))
            {
                return false;
            }

            progressBarEx2.Value    = 0;
            progressBarEx2.Minimum  = 0;
            // Each block is read as eight 256-byte segments, and each segment adds 256, so Value
            // ends at BlocksNum * 2048.
            progressBarEx2.Maximum  = cmd.BlocksNum * 2048;

            // index walks 256 bytes per segment, so cmd.Size must cover BlocksNum * 2048 bytes.
            byte[] buff = new byte[cmd.Size];
            int index = 0;

            for (int i = cmd.StartBlock; i < cmd.StartBlock + cmd.BlocksNum; i++)
            {
                for (int j = 0; j < 2048; j += 256)
                {
                    xCmd_Par_Read icmd = new xCmd_Par_Read();
                    icmd.Block  = (ushort)i;
                    icmd.Index  = (ushort)j;
                    icmd.Bsize  = 256;
                    if ( !_com.MsgSndRcv(icmd, 2000, 2) )
                    {
                        return false;
                    }

                    progressBarEx2.Value += 256;

                    // Each reply segment is copied at index, and index always grows by 256
                    // whatever the reply's length.
                    Array.Copy(icmd.RxParamsSegment, 0, buff, index, icmd.RxParamsSegment.Length);
                    index += 256;
                }
            }

            MyParams p;
            p = new MyParams();
            p = p.FromByteArray(buff);

            // Params is replaced only after every segment has been read, so a failed read leaves
            // the previous parameters in _dba.
            _dba.Params = p;
            return true;
        }

        /// <summary>
        /// Writes _dba.Params back to the device block by block, using the same layout query as
        /// ReadParams to know which blocks to write.
        /// </summary>
        private bool ProgParams()
        {
            xCmd_Get_Sys_Info cmdI = new xCmd_Get_Sys_Info();
            if (!_com.MsgSndRcv(cmdI, 500, 2))
            {
                return false;
            }

            xCmd_Get_Par_Info cmd = new xCmd_Get_Par_Info();
            if (!_com.MsgSndRcv(cmd, 500, 2))
            {
                return false;
            }

            progressBarEx2.Value    = 0;
            progressBarEx2.Minimum  = 0;
            // With BlocksNum 3 the bar runs to 6144 and gains 256 for each segment sent.
            progressBarEx2.Maximum  = cmd.BlocksNum * 2048;

            // First serialization, used only to compute the checksum over it.
            byte[] byteData = _dba.Params.ToByteArray(_dba.Params);
            _dba.Params.f000_ChecksumValid[0] = 0xACAC;

            uint csum = 0;

            // The checksum covers bytes 6 to 6143, in three ranges, with csum carried from one
            // call into the next.
            csum = Crc.Crc32_HalfByte(ref byteData, 6, 2048, csum);
            csum = Crc.Crc32_HalfByte(ref byteData, 2048, 4096, csum);
            csum = Crc.Crc32_HalfByte(ref byteData, 4096, 6144, csum);
            _dba.Params.f000_Checksum[0] = csum;

            // Serialized again so the bytes sent include the checksum fields just stored.
            byteData = _dba.Params.ToByteArray(_dba.Params);

            int index = 0;
            // byteData must hold at least BlocksNum * 2048 bytes, since index walks through it 256
            // bytes per segment across all blocks without restarting.
            for (int i = cmd.StartBlock; i < cmd.StartBlock + cmd.BlocksNum; i++)
            {
                // Each block is opened with Par_Init, filled in 256-byte segments at offset j,
                // then committed by Par_Save.
                xCmd_Par_Init cmdP1 = new xCmd_Par_Init();
                if (!_com.MsgSndRcv(cmdP1, 500, 2))
                {
                    return false;
                }

                byte[] seg = new byte[256];
                for (int j = 0; j < 2048; j += 256)
                {
                    Array.Copy(byteData, index, seg, 0, seg.Length);
                    // Each segment is sent once: success leaves this loop, and a failure aborts
                    // the whole write before Par_Save.
                    for (int k = 0; k < seg.Length; k++)
                    {
                        // j is the segment's offset inside the current block, from 0 to 1792.
                        xCmd_Par_Prog cmdP2 = new xCmd_Par_Prog((ushort)j, seg);
                        if (_com.MsgSndRcv(cmdP2, 5000, 2))
                        {
                            break;
                        }
                        return false;
                    }

                    progressBarEx2.Value += 256;
                    index += 256;
                }

                xCmd_Par_Save cmdP3 = new xCmd_Par_Save();
                cmdP3.Block = (ushort)i;
                // index has already moved past this block, so the range is its 2048 bytes; for the
                // first block that is 0 to 2048.
                cmdP3.Check = Crc.Crc32_HalfByte(ref byteData, index - 2048, index, 0);

                if (!_com.MsgSndRcv(cmdP3, 5000, 2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same shape as the other Execute methods: service mode first, then the worker, with Abort
        /// on any failure.
        /// </summary>
        private DialogResult ExecuteReadEvents()
        {
            xCmd_Service_Enter cmd = new xCmd_Service_Enter();
            cmd.Mode = WorkingMode.Service;
            if (!_com.MsgSndRcv(cmd, 500, 2))
            {
                return DialogResult.Abort;
            }

            if (!ReadEvents())
            {
                return DialogResult.Abort;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// The log is circular: First is the oldest of the Saved events, so the newest sits at
        /// First + Saved - 1, and the reading walks back from it.
        /// </summary>
        private bool ReadEvents()
        {
            xCmd_Get_Sys_Info cmdI = new xCmd_Get_Sys_Info();
            if (!_com.MsgSndRcv(cmdI, 500, 2))
            {
                return false;
            }

            // The caller names the saved log after the serial number.
            this._dba.SN = cmdI.SerialNumber;
            this._dba.FW = cmdI.FirmwareVersion;

            xCmd_E2p_Evt_Info info = new xCmd_E2p_Evt_Info();
            if (!_com.MsgSndRcv(info, 500, 2))
            {
                return false;
            }

            // For example, with Saved 120, ReadEvents100 reads 100 events and ReadEventsAll reads
            // all 120; with Saved 30 every action reads 30.
            int count = info.Saved;
            if (_action == Action.ReadEvents50) count = Math.Min(count, 50);
            else if (_action == Action.ReadEvents100) count = Math.Min(count, 100);
            else if (_action == Action.ReadEvents200) count = Math.Min(count, 200);

            // Cleared before reading, so a retry does not append to the entries of a failed
            // attempt.
            EventEntries.Clear();
            progressBarEx2.Value    = 0;
            progressBarEx2.Minimum  = 0;
            progressBarEx2.Maximum  = count;

            // Example: with First 90, Saved 20 and MaxEvents 100, newest is 109; the indexes read
            // are (109 + 100) % 100 = 9 down to 0, then 99 down to 90, so the last read is First.
            int newest = info.First + info.Saved - 1;
            for (int i = 0; i < count; i++)
            {
                xCmd_E2p_Evt_Read cmdR = new xCmd_E2p_Evt_Read();
                cmdR.Index = (newest - i + info.MaxEvents) % info.MaxEvents;
                if (!_com.MsgSndRcv(cmdR, 500, 2))
                {
                    return false;
                }

                EventEntries.Add(new LogEventEntry(cmdR.Event));
                progressBarEx2.Value++;
                // Pumping messages here repaints the bar and lets Annulla run, whose handler sets
                // DialogResult to Cancel, which the next line checks.
                Application.DoEvents();
                if (this.DialogResult == DialogResult.Cancel) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Enters service mode, then uploads; any failure returns Abort.
        /// </summary>
        private DialogResult ExecuteUploadFw()
        {
            xCmd_Service_Enter cmd = new xCmd_Service_Enter();
            cmd.Mode = WorkingMode.Service;
            if (!_com.MsgSndRcv(cmd, 500, 2))
            {
                return DialogResult.Abort;
            }

            if (!UploadFw())
            {
                return DialogResult.Abort;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Sends the firmware page by page: Upl_Init with the code range, then for each page that
        /// is not blank its chunks by Upl_Data followed by an Upl_Save with the page CRC, and
        /// finally Upl_Done.
        /// </summary>
        private bool UploadFw()
        {
            // 128 * 3 gives 384 bytes per message; USB uses 256.
            int msgPayloadSize = 128 * 3;   // 128 registri per 3 byte
            if (_com is Phoenix.IOCom.Usb )
            {
                msgPayloadSize = 256;
            }

            byte[] payload = new byte[msgPayloadSize];

            // This range holds only until Upl_Init answers; it counts 3072 bytes per block from
            // block 0 rather than from the start block.
            progressBarEx2.Maximum  = (this._fwSignature.CodeStartBlock + this._fwSignature.CodeUsedBlocks) * 3072;
            progressBarEx2.Minimum  = 0;
            progressBarEx2.Value    = 0 ;

            xCmd_Upl_Init sendCmd1 = new xCmd_Upl_Init();
            sendCmd1.StartBlock = this._fwSignature.CodeStartBlock;
            sendCmd1.UsedBlocks = this._fwSignature.CodeUsedBlocks;
            if (!_com.MsgSndRcv(sendCmd1, 5000, 1))
            {
                return false;
            }

            // The provisional range set above is dropped here and rebuilt from the non-blank pages
            // alone, so the bar reaches Maximum exactly when the last sent byte is counted.
            progressBarEx2.Maximum  = 0;

            for ( int block = this._fwSignature.CodeStartBlock; block < this._fwSignature.CodeStartBlock + this._fwSignature.CodeUsedBlocks; block++)
            {
                // The page length is whatever GetPicBlock returns, and the chunk loop below adapts
                // to it.
                Byte[] pageToSend = Pic.GetPicBlock(ref this._fwImage, block);
                // Pages made only of 0xFF are neither sent nor saved. The sending loop below must
                // apply the same skip, or Value and Maximum stop matching.
                if (AllFF(pageToSend)) { continue; }
                progressBarEx2.Maximum  +=  pageToSend.Length;
            }

            for ( int block = this._fwSignature.CodeStartBlock; block < this._fwSignature.CodeStartBlock + this._fwSignature.CodeUsedBlocks; block++)
            {
                Byte[] pageToSend = Pic.GetPicBlock(ref this._fwImage, block);
                if (AllFF(pageToSend)) { continue; }

                for (int index = 0; index < pageToSend.Length; index += msgPayloadSize)
                {
                    int len = msgPayloadSize;
                    // The last chunk of a page is shortened; for example a 1000-byte page at 384
                    // goes out as 384, 384 and 232.
                    if ((index + len) > (pageToSend.Length))
                    {
                        len = pageToSend.Length - index;
                    }
                    xCmd_Upl_Data cmdI = new xCmd_Upl_Data(len);
                    // A fresh array of exactly len bytes, so a short last chunk carries no bytes
                    // left over from the previous one.
                    payload = new byte[len];
                    Array.Copy(pageToSend, index, payload, 0, len);

                    // Offs is the chunk's offset inside the current page, starting again at 0 for
                    // each page; Offs and Size go out as 16-bit values.
                    cmdI.Offs = (ushort)index;
                    cmdI.Size = (ushort)len; 
                    cmdI.Data = payload;
                    if (!_com.MsgSndRcv(cmdI, 500, 2))
                    {
                        return false;
                    }

                    progressBarEx2.Value += len ;
                    // The upload runs on the UI thread, so this keeps the bar and the label
                    // repainting between messages, and Annulla stops it.
                    Application.DoEvents() ;
                    if (this.DialogResult == DialogResult.Cancel) { return false; }
                }

                xCmd_Upl_Save cmdT = new xCmd_Upl_Save();
                cmdT.Block = (ushort)block;
                // The CRC covers the whole page just sent, and is sent together with the block
                // number.
                cmdT.Crc32 = Crc.Crc32_HalfByte(ref pageToSend, 0, pageToSend.Length, 0);
                if (!_com.MsgSndRcv(cmdT, 1000, 2))
                {
                    return false;
                }
            }

            // Reached only when every non-blank page has been saved; any earlier failure returns
            // without sending Done.
            xCmd_Upl_Done imsg = new xCmd_Upl_Done();
            if (!_com.MsgSndRcv(imsg, 4000, 1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An empty array counts as all 0xFF.
        /// </summary>
        bool AllFF(byte[] buff)
        {
            for (int i = 0; i < buff.Length; i++)
            {
                if (buff[i] != 0xFF) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Copies the 4096 bytes of the given block from Image into data, which must already hold
        /// 4096 bytes; block 2, for instance, starts at offset 8192.
        /// </summary>
        void GetBlock( ref byte[] Image, int block, ref byte[] data )
        {
            int start = block * 4096;

            Array.Copy(Image, start, data, 0, 4096);
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing ) ;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The bar's designer range of 10000 to 110000 at 50000 and the label text are replaced in
        /// Load and StartExecute before the dialog appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBarEx2 = new ProgressBarEx.ProgressBarEx();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.button3.BackColor = System.Drawing.Color.Gainsboro;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(124)))));
            this.button3.Location = new System.Drawing.Point(365, 62);
            this.button3.Margin = new System.Windows.Forms.Padding(1);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(88, 22);
            this.button3.TabIndex = 1;
            this.button3.TabStop = false;
            this.button3.Text = "Annulla";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.button1.BackColor = System.Drawing.Color.Gainsboro;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(124)))));
            this.button1.Location = new System.Drawing.Point(237, 62);
            this.button1.Margin = new System.Windows.Forms.Padding(1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 22);
            this.button1.TabIndex = 1;
            this.button1.TabStop = false;
            this.button1.Text = "Riprova";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.progressBarEx2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(691, 96);
            this.panel2.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(643, 24);
            this.label1.TabIndex = 14;
            this.label1.Text = "Pin Installatore ERRATO";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarEx2
            // 
            this.progressBarEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarEx2.BackColor = System.Drawing.Color.Transparent;
            this.progressBarEx2.Border = false;
            this.progressBarEx2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBarEx2.ForeColor = System.Drawing.Color.White;
            this.progressBarEx2.Image = null;
            this.progressBarEx2.Location = new System.Drawing.Point(24, 12);
            this.progressBarEx2.Maximum = 110000;
            this.progressBarEx2.MaximumSize = new System.Drawing.Size(2000, 24);
            this.progressBarEx2.Minimum = 10000;
            this.progressBarEx2.Name = "progressBarEx2";
            this.progressBarEx2.ProgressColor = System.Drawing.Color.SteelBlue;
            this.progressBarEx2.RoundedCorners = false;
            this.progressBarEx2.ShowPercentage = true;
            this.progressBarEx2.Size = new System.Drawing.Size(643, 20);
            this.progressBarEx2.Text = "progressBarEx1";
            this.progressBarEx2.Value = 50000;
            // 
            // FormProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(707, 112);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormProgress";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "FormProgress";
            this.TopMost = true;
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region Control definitions generated by Visual Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Annulla: sets DialogResult to Cancel and closes; the event and upload loops check that
        /// result after each DoEvents.
        /// </summary>
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// Riprova: disabled while an action runs and enabled by OnExecuteError; clicking it calls
        /// StartExecute to run the whole action again.
        /// </summary>
        private System.Windows.Forms.Button button1;
        #endregion

        private ProgressBarEx.ProgressBarEx progressBarEx2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
    }
}
