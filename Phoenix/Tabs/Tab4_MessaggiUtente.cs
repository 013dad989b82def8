/*
 * Edits the per-event voice and SMS texts in a grid bound to a DataTable, and turns them into MP3
 * voice files. The texts live in the byte buffers f801_VOC of the database's Params: ReInit copies
 * them into the table, and ReSave copies the grid back, with OnEnter and OnLeave calling each in
 * turn. The Play column speaks a preview through a SpeechSynthesizer. The buttons generate the MP3
 * files through System.Speech and NAudio.Lame, copy them to a chosen drive, restore defaults, or
 * clear every text. The Load handler builds the table that ReInit and ReSave index, so it must
 * have run before either is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;
using NAudio.Lame;
using NAudio.Wave;
using Phoenix.Data;
using Phoenix.Properties;


namespace Phoenix.Tabs
{
	public partial class Tab4_MessaggiUtente : UserControl, ITab
	{
		/// <summary>
		/// Source of every buffer read or written here, and of the names and MP3 folder; ReLoad
		/// swaps it.
		/// </summary>
		MyDatabase _dba = null;
		ICom _com = null;
		/// <summary>
		/// Holds one row per event with columns NUM, EVT, PLAY and TXT; rows are addressed by
		/// index, and each row index equals its f801_VOC index.
		/// </summary>
		System.Data.DataTable dt;
		DataGridView.HitTestInfo hitTestInfo;

		/// <summary>
		/// Replaced in Load by a new instance that has the state handlers attached; the preview in
		/// Dgv1_CellClick uses whichever instance is current.
		/// </summary>
		SpeechSynthesizer reader = new SpeechSynthesizer();
		
		public Tab4_MessaggiUtente()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The Load handler is attached only here, so a control made with the parameterless
		/// constructor never builds its grid or table.
		/// </summary>
		public Tab4_MessaggiUtente(MyDatabase dba, ICom com) : this()
		{
			_dba = dba;
			_com = com;
			Load += Tab4_MessaggiUtente_Load;
		}

		private void Tab4_MessaggiUtente_Load(object sender, EventArgs e)
		{
			SetDoubleBuffered(dgv1);
			dgv1.Columns.Clear();

			dgv1.RowHeadersVisible = false;
			dgv1.AllowUserToDeleteRows = false;
			dgv1.AllowUserToAddRows = false;
			dgv1.AllowUserToResizeRows = false;
			dgv1.AllowUserToResizeColumns = false;
			// A TXT cell goes into edit mode as soon as it receives focus, without a double click.
			dgv1.EditMode = DataGridViewEditMode.EditOnEnter;
			dgv1.CurrentCell = null;
			
			dgv1.DataBindingComplete += Dgv1_DataBindingComplete;
			dgv1.EditingControlShowing += Dgv1_EditingControlShowing;
			dgv1.CellEndEdit += Dgv1_CellEndEdit;
			dgv1.MouseUp += Dgv1_MouseUp;
			dgv1.CellPainting += Dgv1_CellPainting;
			dgv1.CellClick += Dgv1_CellClick;

			dt = new System.Data.DataTable();
			dt.Columns.Add("NUM", typeof(int));
			dt.Columns.Add("EVT", typeof(string));
			// The PLAY column holds no real buttons; its cells stay DBNull, and Dgv1_CellPainting
			// draws an image over them.
			dt.Columns.Add("PLAY", typeof(Button));
			dt.Columns.Add("TXT", typeof(string));

			// Only NUM and EVT are filled here; TXT stays DBNull until ReInit runs. For example, i
			// = 0 gives the row (1, "Evento 1").
			for (int i = 0; i < MyConst.NUM_EVENTI; i++)
			{
				dt.Rows.Add(i + 1, "Evento " + (i + 1).ToString());
			}

			dgv1.SuspendLayout();
			dgv1.DataSource = dt;
			dgv1.ResumeLayout();
			
			reader = new SpeechSynthesizer();
			reader.SpeakCompleted += Reader_SpeakCompleted;	
			reader.StateChanged += Reader_StateChanged;
			
			button1.Click += Button1_Click;
			button2.Click += Button2_Click;
			button3.Click += Button3_Click;
			button4.Click += Button4_Click;
		}

		/// <summary>
		/// Builds the preview text from the plant name in f501_EImpianto with trailing NULs
		/// trimmed, the row's text, and the menu prompt. For example, the name "Casa" and the text
		/// "Porta aperta" give "Casa. Porta aperta. * per continuare, # per terminare". A name that
		/// already ends in "." gets no space, so the text follows it directly. If both parts are
		/// empty the result is empty, and no preview is played.
		/// </summary>
		string MsgText(int id)
		{
			string evento = Encoding.ASCII.GetString(_dba.Params.f501_EImpianto).TrimEnd('\0');
			if (!String.IsNullOrEmpty(evento))
			{
				if (!evento.EndsWith("."))
					evento += ". ";
			}

			if (dgv1.Rows[id].Cells["TXT"].Value != System.DBNull.Value)
			{
				if (!String.IsNullOrEmpty((String)dgv1.Rows[id].Cells["TXT"].Value))
					evento += (String)dgv1.Rows[id].Cells["TXT"].Value;
				if (!String.IsNullOrEmpty(evento) && !evento.EndsWith("."))
					evento += ". ";
			}

			if (!String.IsNullOrEmpty(evento))
				evento += "* per continuare, # per terminare";

			return evento;
		}

		string MsgFile(int id)
		{
			string file = String.Format("{0:D2}.wav", id);
			return file;
		}

		/// <summary>
		/// Writes root/NN.wav at rate -1, with a male adult voice hint, and replaces empty text
		/// with a placeholder that names the id.
		/// </summary>
		void CreateWav(SpeechSynthesizer writer, int id, string root, string text)
		{
			string file = String.Format("{0:D2}.wav", id);
			string path = Path.Combine(root, file);
			if (String.IsNullOrEmpty(text))
			{
				text = String.Format("File Vocale {0}. Testo assente", id);
			}

			writer.Rate = -1;
			writer.SetOutputToWaveFile(path);
			writer.SelectVoiceByHints(VoiceGender.Male, VoiceAge.Adult);
			writer.Speak(text);
			
			// Polls every 100 ms until the synthesizer leaves the Speaking state.
			while (writer.State == SynthesizerState.Speaking)
			{
				System.Threading.Thread.Sleep(100);
			}
		}
		
		/// <summary>
		/// Uses a new synthesizer for each file, at full volume and rate 0. The speech is rendered
		/// into memory and then encoded to root/NN.mp3 with the given ID3 title. The D2 format only
		/// pads, so id 7 gives "07.mp3" while id 100 gives "100.mp3". Empty text becomes "File
		/// Vocale {id}. Testo assente".
		/// </summary>
		void CreateMp3(int id, string root, string text, string title)
		{
			if (String.IsNullOrEmpty(text))
			{
				text = String.Format("File Vocale {0}. Testo assente", id);
			}

			string file = String.Format("{0:D2}.mp3", id);
			string path = Path.Combine(root, file);

			using (var synthesizer = new SpeechSynthesizer())
			{
				synthesizer.Volume = 100;
				synthesizer.Rate = 0;

				MemoryStream stream = new MemoryStream();
				synthesizer.SetOutputToWaveStream(stream);
				synthesizer.Speak(text);
				ConvertWavStreamToMp3File(ref stream, path, title);
			}
		}
		
		/// <summary>
		/// Reads the in-memory WAV and writes it through the LAME encoder at 16 kbps to the target
		/// file, together with the fixed ID3 fields.
		/// </summary>
		void ConvertWavStreamToMp3File(ref MemoryStream ms, string savetofilename, string title)
		{
			//rewind to beginning of stream
			ms.Seek(0, SeekOrigin.Begin);

			using (var outMs = new MemoryStream())
			{
				using (var rdr = new WaveFileReader(ms))
				{
					ID3TagData myTag = new ID3TagData();
					myTag.Title = title;
					myTag.Artist = " ";
					myTag.Album = "Phoenix";
					myTag.Year = "2023";
					myTag.Comment = "";
					myTag.Genre = LameMP3FileWriter.Genres[1];
					myTag.Subtitle = " ";
					using (var wtr = new LameMP3FileWriter(savetofilename, rdr.WaveFormat, 16, myTag))
					{
						rdr.CopyTo(wtr);
						wtr.Flush();
					}
				}
			}
		}


		/// <summary>
		/// Fills the ZH2 subfolder. Files 1 to 8 each speak their own number and take their title
		/// from EEvento. Files 80 to 93 are fixed prompts, and only 80 to 83 carry a title.
		/// </summary>
		void NewMsgVocali()
		{
			string path = _dba.PathFileMp3();
			
			path = Path.Combine(path, "ZH2");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			for (int id = 1; id <= 8; id++)
			{
				CreateMp3(id, path, id.ToString(), ((EEvento)id).ToString());
			}			
			
			// The post-increment hands out consecutive ids: plant name 80, Allarme 81, Ripristino
			// 82, Menu 83, then 84 to 93 for the ten fixed words.
			int idm = 80;
			string  tag = _dba.Params.BytesToString(_dba.Params.f501_EImpianto);
			if (String.IsNullOrEmpty(tag))
			{
				tag = "Impianto non specificato";
			}			
			CreateMp3(idm++, path, tag, "Impianto");
			CreateMp3(idm++, path, "Allarme", "Allarme");
			CreateMp3(idm++, path, "Ripristino", "Ripristino");
			CreateMp3(idm++, path, _dba.Params.BytesToString(_dba.Params.f510_EMenuVocali), "Menu");
			
			CreateMp3(idm++, path, "Incendio", "");
			CreateMp3(idm++, path, "Impianto Guasto", "");
			CreateMp3(idm++, path, "Manomissione apparato", "");
			CreateMp3(idm++, path, "Sabotaggio bilanciati", "");
			CreateMp3(idm++, path, "Alimentazione", "");
			CreateMp3(idm++, path, "Problemi LAN", "");
			CreateMp3(idm++, path, "Problemi GSM", "");
			CreateMp3(idm++, path, "Checksum parametri", "");
			CreateMp3(idm++, path, "Riavvio di sistema", "");
			CreateMp3(idm++, path, "Test periodico", "");
		}
		
		void Button1_Click(object sender, EventArgs e)
		{
			SendKeys.SendWait("+{tab}");
			
			// The control stays disabled until generation ends, so an exception thrown by any
			// CreateMp3 call leaves it disabled.
			Enabled = false;
			
			string path = _dba.PathFileMp3();
			
			path = Path.Combine(path, "ZH");
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}

			((Form1)ParentForm).ShowText("INFO", "Creazione file vocali ...");

			((Form1)ParentForm).ProgressBar.Minimum = 0;
			((Form1)ParentForm).ProgressBar.Maximum = 67;
			((Form1)ParentForm).ProgressBar.Value=0; 
			((Form1)ParentForm).ShowPBar();
			// Lets the status text and progress bar repaint before the long synchronous loop
			// starts.
			Application.DoEvents();
			
			// Texts come from f801_VOC, where ReSave stores the grid first. Each file number
			// equals its buffer index, for example id 7 gives "07.mp3".
			ReSave();
			// The progress bar goes up once per file: NUM_INGRESSI times, NUM_EVENTI - 32 times,
			// then 4 more. That total must not exceed the Maximum of 67, or setting Value throws.
			// Ids from NUM_INGRESSI up to 31 get no file.
			for (int id = 0; id < MyConst.NUM_INGRESSI; id++)
			{
				string dtxt =  _dba.Params.BytesToString(_dba.Params.f801_VOC[id]);
				CreateMp3(id, path, dtxt, ((EEvento)id).ToString());

				((Form1)ParentForm).ProgressBar.Value++;
			}
			
			// Id 32, for example, is read from f801_VOC[32] and written as "32.mp3".
			for (int id = 32; id < MyConst.NUM_EVENTI; id++)
			{
				string dtxt =  _dba.Params.BytesToString(_dba.Params.f801_VOC[id]);
				CreateMp3(id, path, dtxt, ((EEvento)id).ToString());

				((Form1)ParentForm).ProgressBar.Value++;
			}
					
				string msg = _dba.Params.BytesToString(_dba.Params.f501_EImpianto);
				if (String.IsNullOrEmpty(msg))
				{
					msg = "Impianto non specificato";
				}
				// The plant name is stored in 80.mp3, with a fixed phrase when no name is set.
				CreateMp3(80, path, msg, "Impianto");

			((Form1)ParentForm).ProgressBar.Value++;
			
			string  tag;	
			// Files 81 to 83 use the configured alarm, restore and menu texts, each with its own
			// default when the text is empty.
			tag = _dba.Params.BytesToString(_dba.Params.f508_EInsorgenza);	
			if (String.IsNullOrEmpty(tag))
			{
				tag = "Allarme";
			}
			CreateMp3(81, path, tag, "Allarme");

			((Form1)ParentForm).ProgressBar.Value++;
			
			tag = _dba.Params.BytesToString(_dba.Params.f509_ERipristino);	
			if (String.IsNullOrEmpty(tag))
			{
				tag = "Ripristino";
			}
			CreateMp3(82, path, tag, "Ripristino");

			((Form1)ParentForm).ProgressBar.Value++;
			
			tag = _dba.Params.BytesToString(_dba.Params.f510_EMenuVocali);
			if (String.IsNullOrEmpty(tag))
			{
				tag = "* per continuare, # per terminare";
			}
			CreateMp3(83, path, tag, "Menu");

			((Form1)ParentForm).ProgressBar.Value++;

			Enabled = true;

			((Form1)ParentForm).ShowText("INFO", "Creazione file vocali completata");
			((Form1)ParentForm).HidePBar();

			((Form1)ParentForm).ShowText("INFO", "Creazione file vocali completata");
			((Form1)ParentForm).HidePBar();
		}



		/// <summary>
		/// Compares the two files in 64 KiB blocks. A difference in block length returns false, and
		/// reaching the end of both files together returns true. Blocks of equal length but
		/// different content end the loop with false. Two 100000-byte copies read 65536, then
		/// 34464, then 0 bytes, and return true.
		/// </summary>
		bool FileEquals(string file1, string file2)
		{
			int iFsize = 65536;
			using (FileStream fs1 = new FileStream(file1, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (FileStream fs2 = new FileStream(file2, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				using (BinaryReader reader1 = new BinaryReader(fs1))
				using (BinaryReader reader2 = new BinaryReader(fs2))
				{
					byte[] bytes1, bytes2;
					do
					{
						bytes1 = reader1.ReadBytes(iFsize);
						bytes2 = reader2.ReadBytes(iFsize);
						if (bytes1.Length != bytes2.Length)
						{
							return false;
						}

						else if (bytes1.Length == 0)
						{
							return true;
						}
					} while (bytes1.SequenceEqual(bytes2));
					return false;
				}
			}
		}  


		/// <summary>
		/// Copies the .mp3 files from the local ZH folder to ZH on the chosen drive, overwriting. A
		/// source file is copied when the target has none with its name, or has one with its name
		/// but different bytes.
		/// </summary>
		void Button2_Click(object sender, EventArgs e)
		{
			SendKeys.SendWait("+{tab}");
			FormSelectMp3 f = new FormSelectMp3(_dba);
			DialogResult dr= f.ShowDialog();
			if(dr == DialogResult.Cancel)
			{
				return;
			}
			
			DriveInfo drive = f.Drive;
			if(drive == null)
			{
				return;
			} 
				
			string path = _dba.PathFileMp3();
			path = Path.Combine(path, "ZH");
			// The target is a ZH folder at the root of the chosen drive; it is created when
			// missing.
			string drivePath = Path.Combine(drive.RootDirectory.ToString(), "ZH");
			string sourceDirectory = path;
			string targetDirectory = drivePath;
			if (!System.IO.Directory.Exists(targetDirectory))
			{
				System.IO.Directory.CreateDirectory(targetDirectory);
			}

		    var diSource = new DirectoryInfo(sourceDirectory);
		    var diTarget = new DirectoryInfo(targetDirectory);
		
            //### COPIA AGGIUNTE O MODIFICHE
		    //### Copy In Case: Source <> Destination
		    var source = diSource.GetFiles("*.mp3", SearchOption.AllDirectories);
		    var target = diTarget.GetFiles("*.mp3", SearchOption.AllDirectories);
		   
		    //### Loop in Source
		    bool existInTarget=false;
            bool existInSource = false;
			
		    // Source files are matched to target files by name only. Bytes are compared only when
		    // the names match, and the first match ends the inner search.
		    foreach (var fs in source)
			{
				existInTarget=false;
				foreach (var f2 in target)
				{
					if (fs.Name == f2.Name)
					{
						existInTarget=true;
						if	(FileEquals(fs.FullName, f2.FullName) != true) 
						{
							existInTarget=false;
						}
						break;
					}
					else 
					{
						existInTarget=false;
						}
				}
					if (existInTarget==false)
					{
						Console.WriteLine("{0} {1}", fs.Name, "not in destination - copy");
							// The final true allows overwriting a target file whose bytes differ.
							System.IO.File.Copy(fs.FullName, System.IO.Path.Combine(targetDirectory,fs.Name), true);
					}
		        
		    }
		
		    // Lists both folders again so the second pass sees the copies just made.
		    source = diSource.GetFiles("*.mp3", SearchOption.AllDirectories);
		    target = diTarget.GetFiles("*.mp3", SearchOption.AllDirectories);
		    
		    //### Loop in Destination
		    if(!(source.SequenceEqual(target, new FileCompare()))) {	
				// The second pass only writes to the console, marking each target file as absent
				// from the source or as identical.
				foreach (var f2 in target)
				{
		            existInSource=true;
					foreach (var fs in source)
					{
						if (f2.Name == fs.Name)
						{
							existInSource=true;
							break;
						}
						else
						{
							existInSource=false;
						}					
					}
					if(!existInSource) 
					{
		            Console.WriteLine("{0} {1}", f2.Name, "not in source - delete");
					}
					else
					{
						Console.WriteLine("{0} {1}", f2.Name, "is identical");
					}
				}
			}

		    Console.WriteLine("SYNC DONE");
		}



		
		/// <summary>
		/// Restores the default texts in the database and reloads the grid, so grid edits not yet
		/// saved by ReSave are lost.
		/// </summary>
		void Button3_Click(object sender, EventArgs e)
		{
			SendKeys.SendWait("+{tab}");
			
			_dba.Defaults_MessaggiUtente();

			ReInit();
		}


		void Button4_Click(object sender, EventArgs e)
		{
			SendKeys.SendWait("+{tab}");

			// Empties all the text buffers before reloading the grid.
			for (int i = 0; i < MyConst.NUM_EVENTI; i++)
			{
				// ReInit then shows every row with an empty text.
				_dba.Params.StringToBytes("",  _dba.Params.f801_VOC[i]);
			}

			ReInit();
		}
		
		/// <summary>
		/// Sets the protected DoubleBuffered property through reflection, because it cannot be set
		/// from outside the control; this reduces flicker while the grid is redrawn.
		/// </summary>
		public static void SetDoubleBuffered(System.Windows.Forms.Control control)
		{
			// set instance non-public property with name "DoubleBuffered" to true
			typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered",
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null,
				control, new object[] {true});
		}



		/// <summary>
		/// Disables the grid while the preview is speaking and enables it again when the reader
		/// returns to Ready.
		/// </summary>
		void Reader_StateChanged(object sender, StateChangedEventArgs e)
		{
			if (reader.State == SynthesizerState.Speaking)
			{
				dgv1.Enabled = false;
			}
			else if (reader.State == SynthesizerState.Ready)
			{
				dgv1.Enabled = true;
			}
		}

		/// <summary>
		/// Enables the grid again even when no Ready state change arrives.
		/// </summary>
		void Reader_SpeakCompleted(object sender, SpeakCompletedEventArgs arg)
		{
			dgv1.Enabled = true;
		}

		/// <summary>
		/// Paints the cell's background and borders normally, then centres the play image over
		/// them. Setting Handled stops the default painting of the DBNull value. For example, a
		/// 16-pixel image in a 60-pixel cell starts 22 pixels in.
		/// </summary>
		void Dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0) return;

			if (e.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["PLAY"]))
			{
				e.Paint(e.CellBounds, DataGridViewPaintParts.All);

				int imageWidth = Resources.play.Width;
				int imageHeight = Resources.play.Height;
				int imageX = e.CellBounds.Left + (e.CellBounds.Width - imageWidth) / 2;
				int imageY = e.CellBounds.Top + (e.CellBounds.Height - imageHeight) / 2;
				e.Graphics.DrawImage(Resources.play, new Rectangle(imageX, imageY, imageWidth, imageHeight));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Header clicks, with index -1, are ignored.
		/// </summary>
		void Dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
		{

			if (e.RowIndex == -1 || e.ColumnIndex == -1)
			{
				return;
			}

			if (e.ColumnIndex == dgv1.Columns.IndexOf(dgv1.Columns["PLAY"]))
			{
				string text = MsgText(e.RowIndex);
				if (!String.IsNullOrEmpty(text))
				{
					// A click made while the reader is not Ready is dropped rather than queued.
					// The preview speaks at rate 1, while the files are rendered at rate 0.
					if (reader.State == SynthesizerState.Ready)
					{
						reader.Rate = 1;
						reader.SelectVoiceByHints(VoiceGender.Male, VoiceAge.Adult);
						reader.Speak(text);
					}
				}
			}
		}

		/// <summary>
		/// A right click selects the row under the pointer; clicks outside any row are ignored.
		/// </summary>
		void Dgv1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				hitTestInfo = dgv1.HitTest(e.X, e.Y);
				if (hitTestInfo.RowIndex < 0)
					return;
				dgv1.Rows[hitTestInfo.RowIndex].Selected = true;

				if (hitTestInfo.Type == DataGridViewHitTestType.Cell && hitTestInfo.ColumnIndex == 4)
				{
					dgv1.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Selected = true;
				}

				if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
				{
					if (hitTestInfo.ColumnIndex == 5 || hitTestInfo.ColumnIndex == 6)
					{
						dgv1.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Selected = true;
					}
				}
			}
		}

		void Dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Puts the TXT column back in Fill mode after each edit.
			dgv1.Columns["TXT"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		void Dgv1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
		}

		/// <summary>
		/// The headers are set by position, so they depend on the table's column order NUM, EVT,
		/// PLAY, TXT. Per-column settings are then chosen by name.
		/// </summary>
		void Dgv1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			int cIndex = 0;

			cIndex = 0;
			dgv1.Columns[cIndex++].HeaderText = "\nN°\n";
			dgv1.Columns[cIndex++].HeaderText = "Evento";
			dgv1.Columns[cIndex++].HeaderText = "Ascolta";
			
			dgv1.Columns[cIndex++].HeaderText = "Testo SMS e Messaggio Vocale";
			             
			for (int i = 0; i < dgv1.Columns.Count; i++)
			{
				DataGridViewColumn dgvc = dgv1.Columns[i];
				dgvc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvc.HeaderCell.Style.WrapMode = DataGridViewTriState.True;
				dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
				switch (dgvc.Name)
				{
					case "NUM":
						dgvc.Frozen = true;
						dgvc.ReadOnly = true;
						dgvc.Width = 40;
						dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						break;
					
					case "EVT":
						dgvc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
						dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
						dgvc.Frozen = true;
						dgvc.ReadOnly = true;
						dgvc.Width = 300;
						dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						break;

					case "PLAY":
						dgvc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
						dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
						dgvc.Frozen = true;
						dgvc.ReadOnly = true;
						dgvc.Width = 60;
						dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						break;

					case "TXT":
						dgvc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
						dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
						dgvc.HeaderCell.Style.BackColor = Color.FromArgb(249, 239, 225);
						dgvc.DefaultCellStyle.BackColor = Color.FromArgb(249, 239, 225);
						((DataGridViewTextBoxColumn)dgvc).MaxInputLength = _dba.Params.f801_VOC[0].Length - 1;
						dgvc.Width = 300;
						dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						break;
				}
			}
		}

		public void OnComIO(Data.ICom com)
		{
			_com = com;
		}

		/// <summary>
		/// Writes the grid back to the buffers before the tab is left.
		/// </summary>
		public bool OnLeave()
		{
			ReSave();
			return true;
		}

		/// <summary>
		/// Reloads the grid from the buffers each time the tab is shown.
		/// </summary>
		public bool OnEnter()
		{
			ReInit();
			return true;
		}

		public bool ReLoad(MyDatabase dba)
		{
			_dba = dba;
			ReInit();
			return true;
		}

		/// <summary>
		/// Needs NomiEventi to return at least NUM_EVENTI names, because each name is read by
		/// index. Column headers stay hidden while the rows are refilled.
		/// </summary>
		public bool ReInit()
		{
			dgv1.SuspendLayout();
			dgv1.ColumnHeadersVisible = false;

			List<string> eventi = _dba.NomiEventi();
			for (int i = 0; i < MyConst.NUM_EVENTI; i++)
			{
				dt.Rows[i]["EVT"] = eventi[i];
				dt.Rows[i]["TXT"] = _dba.Params.BytesToString(_dba.Params.f801_VOC[i]);
			}

			dgv1.ResumeLayout();
			dgv1.ColumnHeadersVisible = true;

			for (int r = 0; r < dgv1.Rows.Count; r++)
			{
				bool b = true;
				// Rows 8 to 31 are shown only under protocol AePsx. Rows whose event
				// name is empty are always hidden.
				if (_dba.Params.f301_Protocollo[0] != (int)pProt.AePsx && (r >= 8 && r <= 31))
				{
					b = false;
				}
				
				if (String.IsNullOrEmpty((String)dt.Rows[r]["EVT"]))
				{
					b = false;
				}

				// Binding is suspended around the change because hiding the current row of a bound
				// grid throws InvalidOperationException.
				var cm = (CurrencyManager)BindingContext[dgv1.DataSource];
				cm.SuspendBinding();
				dgv1.Rows[r].Visible = b;
				cm.ResumeBinding();
				
				dgv1.Rows[r].Visible = b;
			}

			dgv1.Columns["EVT"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			// TXT fills the width left after the fixed-width columns.
			dgv1.Columns["TXT"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			return true;
		}

		/// <summary>
		/// Called from OnLeave, before a save and before the voice files are made. This is the only
		/// place grid texts are written back to f801_VOC. A text still being typed is ended first,
		/// and DBNull is stored as an empty string.
		/// </summary>
		public bool ReSave()
		{
			dgv1.EndEdit();
			for (int i = 0; i < MyConst.NUM_EVENTI; i++)
			{
				if (dgv1.Rows[i].Cells["TXT"].Value != System.DBNull.Value)
					_dba.Params.StringToBytes((string) dgv1.Rows[i].Cells["TXT"].Value, _dba.Params.f801_VOC[i]);
				else
					_dba.Params.StringToBytes("", _dba.Params.f801_VOC[i]);
			}
			return true;
		}		
	}
}
