/*
 * Shows and edits the settings of one output line, which are kept in the parameter arrays of a
 * MyDatabase at the index given to the constructor. ReInit copies the stored pulse time and flag
 * bits into the numeric box, radio buttons and check box. It also labels the line when it holds
 * one of the special output roles, and limits which controls can be changed. ReSave writes the
 * controls back, so OnEnter and OnLeave load the controls before the user's edits and save them
 * after. ReLoad swaps in another database and reloads the controls from it.
 */
using System;
using System.Windows.Forms;
using Phoenix.Data;

namespace Phoenix.Tabs {

	public class Tab3_Uscita : System.Windows.Forms.UserControl, ITab {
		/// <summary>
		/// Zero-based index into each per-line Params array; the special-role entries are compared
		/// against this value plus one.
		/// </summary>
		private int _Line;
		private MyDatabase _dba;
		private ICom _com;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NumericUpDown numUT;
		private System.Windows.Forms.RadioButton rbtUA;
		private System.Windows.Forms.RadioButton rbtUC;
		private System.Windows.Forms.CheckBox chkUI;
		private System.Windows.Forms.Label label1;

		public Tab3_Uscita() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Only this constructor hooks the check box handler, so with the parameterless one
		/// toggling chkUI does not enable the pulse time box or put a starting value in it.
		/// </summary>
		public Tab3_Uscita(int i, MyDatabase dba, ICom com) {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			_Line = i;
			_dba = dba;
			_com = com;

			chkUI.CheckedChanged += new System.EventHandler(this.ChkUI_CheckedChanged);
		}

		/// <summary>
		/// The pulse time box is enabled only while the pulse check box is set; checking it while
		/// the time is 0 puts 1000 in the box, and ReSave would then store that value.
		/// </summary>
		private void ChkUI_CheckedChanged(object sender, System.EventArgs e) {
			numUT.Enabled      = chkUI.Checked;
			if(numUT.Enabled && numUT.Value==0) {
				numUT.Value        = 1000;
			}
		}

		#region IEvent
		public event System.EventHandler OnChangeType;
		#endregion
		#region IPersonalizeTable

		private bool RemapI(pIType tipo) {
			return true;
		}
		#endregion

		#region ICom
		/// <summary>
		/// Replaces the held communication object.
		/// </summary>
		public void OnComIO(ICom com) {
			_com = com;
		}
		#endregion
		#region IEvent
		public bool OnEnter() {
			ReInit();
			return true;
		}
		public bool OnLeave() {
			ReSave();
			return true;
		}
		#endregion
		#region IForm
		// Prepara la form a nuovi dati da selezionare
		public bool ReLoad(MyDatabase dba) {
			// ReInit reads from this new database, so it must be assigned first.
			_dba = dba;
			ReInit();
			return true;
		}
		// Inizializza la form visualizzando contenuti
		public bool ReInit() {
			// Inizializza uscite
			Utility.SetNum(numUT,      0, 30000, _dba.Params.f423_OTOn[_Line]);
			// Setta i check di configurazione del dispositivo --------------------------------------
			if((_dba.Params.f422_OFlag[_Line] & (int)pOFlags.NormChiusa)!=0) rbtUC.Checked = true;
			else rbtUA.Checked = true;
			// Setting Checked raises ChkUI_CheckedChanged only when the value actually changes,
			// and that handler may put 1000 into a zero time; the explicit Enabled assignments
			// make the box state right even when Checked was already equal.
			if((_dba.Params.f422_OFlag[_Line] & (int)pOFlags.Impulsiva)!=0) {
				chkUI.Checked      = true;
				numUT.Enabled = true;
			}
			else {
				chkUI.Checked      = false;
				numUT.Enabled = false;
				// Lines that are not pulsed show time 0, which ReSave then stores back into
				// f423_OTOn.
				numUT.Value   = 0;
			}
			// Se è apparsecchiatura speciale segnala
			if(_dba.Params.f424_OAlarmAck[0]==_Line+1) {		// Uscita di Alarm ACK apparecchio
				label1.Text = "Ack Allarme Incendio";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.Color.SaddleBrown;
				rbtUA.Enabled = true;
				rbtUC.Enabled = true;
				chkUI.Enabled = false;
			}
			else if(_dba.Params.f425_OTxFault[0]==_Line+1) {	// Uscita di Tx Fault
				label1.Text = "Problemi di Comunicazione";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.Color.SaddleBrown;
				rbtUA.Enabled = true;
				rbtUC.Enabled = true;
				chkUI.Enabled = true;
			}
			else if(_dba.Params.f427_OSabotaggio[0]==_Line+1) {		// Uscita di sabotaggio
				label1.Text = "Sabotaggio linee Bilanciate";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.Color.SaddleBrown;
				rbtUA.Enabled = true;
				rbtUC.Enabled = true;
				chkUI.Enabled = true;
			}
			else if(_dba.Params.f426_OHwFault[0]==_Line+1) {	// Uscita di HW Guasto
				label1.Text = "Comunicatore Guasto";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.Color.SaddleBrown;
				rbtUA.Enabled = false;
				rbtUC.Enabled = false;
				chkUI.Enabled = false;
			}
			else if(_dba.Params.f513_OManutenzione[0]==_Line+1) {	// Uscita di Manutenzione
				label1.Text = "Stato Manutenzione";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.Color.SaddleBrown;
				rbtUA.Enabled = false;
				rbtUC.Enabled = false;
				chkUI.Enabled = false;
			}
			else if(_dba.Params.f514_OAlarm[0]==_Line+1) {	// Uscita di Alarm
				label1.Text = "Stato Allarme Incendio";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.Color.SaddleBrown;
				rbtUA.Enabled = false;
				rbtUC.Enabled = false;
				chkUI.Enabled = false;
			}
			else if(_dba.Params.f515_OFault[0]==_Line+1) {	// Uscita di Fault
				label1.Text = "Stato Impianto Antincendio Guasto";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.Color.SaddleBrown;
				rbtUA.Enabled = false;
				rbtUC.Enabled = false;
				chkUI.Enabled = false;
				
			}
			else {
				label1.Text = "Uscita Generica";
				label1.Visible = true;
				label1.ForeColor = System.Drawing.SystemColors.ControlText;
				rbtUA.Enabled = true;
				rbtUC.Enabled = true;
				chkUI.Enabled = true;
			}
			return true;
		}
		// Usata per la valorizzazione delle variabili
		public bool ReSave() {

			// Fisso i campi che modifico
			_dba.Params.f421_OTipo[_Line] = (ushort)pOType.Generica;
			// Disabled controls are still read here, so a role-locked line saves back exactly what
			// ReInit displayed.
			_dba.Params.f423_OTOn[_Line] = (ushort)numUT.Value;

			// Piazzo i flags
			pOFlags flags = 0;
			if(rbtUC.Checked) flags = flags | pOFlags.NormChiusa;
			if(chkUI.Checked) flags = flags | pOFlags.Impulsiva;

			// The flag word is rebuilt from zero, so any other bits stored in f422_OFlag are
			// cleared; for example, normally-closed with pulse stores NormChiusa | Impulsiva.
			_dba.Params.f422_OFlag[_Line] = (ushort)flags;

			return true;
		}
		
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Designer components are released only on explicit disposal; the base class then frees
		/// the child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.numUT = new System.Windows.Forms.NumericUpDown();
			this.rbtUA = new System.Windows.Forms.RadioButton();
			this.rbtUC = new System.Windows.Forms.RadioButton();
			this.chkUI = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numUT)).BeginInit();
			this.SuspendLayout();
			// 
			// numUT
			// 
			this.numUT.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.numUT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numUT.Location = new System.Drawing.Point(516, 3);
			this.numUT.Name = "numUT";
			this.numUT.Size = new System.Drawing.Size(66, 21);
			this.numUT.TabIndex = 19;
			this.numUT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// rbtUA
			// 
			this.rbtUA.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbtUA.AutoSize = true;
			this.rbtUA.Location = new System.Drawing.Point(381, 8);
			this.rbtUA.Name = "rbtUA";
			this.rbtUA.Size = new System.Drawing.Size(14, 13);
			this.rbtUA.TabIndex = 16;
			this.rbtUA.TabStop = true;
			this.rbtUA.UseVisualStyleBackColor = true;
			// 
			// rbtUC
			// 
			this.rbtUC.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbtUC.AutoSize = true;
			this.rbtUC.Location = new System.Drawing.Point(328, 8);
			this.rbtUC.Name = "rbtUC";
			this.rbtUC.Size = new System.Drawing.Size(14, 13);
			this.rbtUC.TabIndex = 17;
			this.rbtUC.TabStop = true;
			this.rbtUC.UseVisualStyleBackColor = true;
			// 
			// chkUI
			// 
			this.chkUI.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkUI.AutoSize = true;
			this.chkUI.Location = new System.Drawing.Point(449, 7);
			this.chkUI.Name = "chkUI";
			this.chkUI.Size = new System.Drawing.Size(15, 14);
			this.chkUI.TabIndex = 15;
			this.chkUI.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
			this.label1.Location = new System.Drawing.Point(9, 4);
			this.label1.Margin = new System.Windows.Forms.Padding(1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(301, 21);
			this.label1.TabIndex = 20;
			this.label1.Text = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Tab3_Uscita
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numUT);
			this.Controls.Add(this.rbtUA);
			this.Controls.Add(this.rbtUC);
			this.Controls.Add(this.chkUI);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "Tab3_Uscita";
			this.Size = new System.Drawing.Size(807, 29);
			((System.ComponentModel.ISupportInitialize)(this.numUT)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
