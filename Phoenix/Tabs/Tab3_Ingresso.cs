/*
 * Edits one input line's settings in _dba.Params: a role label chosen by matching the line against
 * the role fields, the on and off times, the closed-anomaly choice and the balanced flag. The
 * control is driven through ITab. OnEnter and ReLoad call ReInit to copy the stored values into
 * the controls, and OnLeave calls ReSave to copy them back, so edits reach the data only when the
 * tab is left.
 */
using System.Windows.Forms;
using Phoenix.Data;

namespace Phoenix.Tabs {
	/// <summary>
	/// One row editing input line _Line, where _Line is 0-based. ReInit loads the row from
	/// _dba.Params and ReSave writes it back, so _dba must be set before either is called.
	/// </summary>
	public class Tab3_Ingresso : System.Windows.Forms.UserControl, ITab {
		private int _Line;
		private MyDatabase _dba;
		private ICom _com;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NumericUpDown numIR;
		private System.Windows.Forms.NumericUpDown numIA;
		private System.Windows.Forms.RadioButton rbtIC;
		/// <summary>
		/// rbtIC and rbtIA share this control as their parent, so checking one clears the other;
		/// rbtIC checked stands for the ChiusoAnom bit being set.
		/// </summary>
		private System.Windows.Forms.RadioButton rbtIA;
		private System.Windows.Forms.CheckBox chkIB;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Leaves _dba null, so ReLoad must run before ReInit or ReSave can be used.
		/// </summary>
		public Tab3_Ingresso() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public Tab3_Ingresso(int i, MyDatabase dba, ICom com) {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			_Line = i;
			_dba = dba;
			_com = com;
		}

		#region ICom
		public void OnComIO(ICom com) {
			// Only replaces the stored link; the row's values are not reloaded.
			_com = com;
		}
		#endregion
		#region IEvent
		public bool OnEnter() {
			// The controls are refreshed from _dba each time the tab is entered, discarding
			// anything shown before.
			ReInit();
			return true;
		}
		public bool OnLeave() {
			// Saving happens on every leave even when nothing changed, so the type is rewritten as
			// H24 each time.
			ReSave();
			return true;
		}
		#endregion
		#region IForm
		// Prepara la form a nuovi dati da selezionare
		public bool ReLoad(MyDatabase dba) {
			// Edits not yet saved by ReSave are lost, because ReInit overwrites the controls from
			// the new data.
			_dba = dba;
			ReInit();
			return true;
		}
		// Inizializza la form visualizzando contenuti
		public bool ReInit() {

			// Descrizione connessione (Cosa è?) ----------------------------------------------------
			if(_dba.Params.f411_IAlarm[0]==_Line+1){
				// Roles are tested in a fixed order, and only the first match sets the label, so a
				// line listed in two role fields shows the earlier role. For example, _Line 2
				// matches here when f411_IAlarm[0] is 3.
				this.label1.Text = "Allarme Incendio";
				this.label1.Visible = true;
				this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
				this.rbtIA.Enabled = true;
				this.rbtIC.Enabled = true;
				this.chkIB.Enabled = true;
				this.numIA.Enabled = true;
				this.numIR.Enabled = true;
			}
			else if(_dba.Params.f412_IFault[0]==_Line+1){
				this.label1.Text = "Impianto Antincendio - Guasto";
				this.label1.Visible = true;
				this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
				this.rbtIA.Enabled = true;
				this.rbtIC.Enabled = true;
				this.chkIB.Enabled = true;
				this.numIA.Enabled = true;
				this.numIR.Enabled = true;
			}
			else if(_dba.Params.f413_IBypass[0]==_Line+1){
				this.label1.Text = "Impianto Antincendio - Esclusioni";
				this.label1.Visible = true;
				this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
				this.rbtIA.Enabled = true;
				this.rbtIC.Enabled = true;
				this.chkIB.Enabled = true;
				this.numIA.Enabled = true;
				this.numIR.Enabled = true;
			}
			else if(_dba.Params.f410_ITamper[0]==_Line+1){
				this.label1.Text = "Manomissione Apparato";
				this.label1.Visible = true;
				this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
				this.rbtIA.Enabled = true;
				this.rbtIC.Enabled = true;
				this.chkIB.Enabled = true;
				this.numIA.Enabled = true;
				this.numIR.Enabled = true;
			}
			else if(_dba.Params.f410_ISabotaggio[0]==_Line+1){
				this.label1.Text = "Sabotaggio linee Bilanciate";
				this.label1.Visible = true;
				this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
				this.rbtIA.Enabled = true;
				this.rbtIC.Enabled = true;
				this.chkIB.Enabled = true;
				this.numIA.Enabled = true;
				this.numIR.Enabled = true;
			}
			else if(_dba.Params.f410_IChecksum[0]==_Line+1){
				this.label1.Text = "Errore di Checksum";
				this.label1.Visible = true;
				this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
				this.rbtIA.Enabled = true;
				this.rbtIC.Enabled = true;
				this.chkIB.Enabled = true;
				this.numIA.Enabled = true;
				this.numIR.Enabled = true;
			}
			else if(_dba.Params.f512_IManutenzione[0]==_Line+1){
				// This is the only role that locks every control. Its times and flags are still
				// loaded below and still saved by ReSave.
				this.label1.Text = "Attiva/Disattiva Manutenzione";
				this.label1.Visible = true;
				this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
				this.rbtIA.Enabled = false;
				this.rbtIC.Enabled = false;
				this.chkIB.Enabled = false;
				this.numIA.Enabled = false;
				this.numIR.Enabled = false;
			}
			else{
				// Generic inputs show their 1-based number, for example _Line 0 appears as
				// "Ingresso Generico 1".
				this.label1.Text = "Ingresso Generico "+(_Line+1).ToString();
				this.label1.Visible = true;
				// Generic lines use the normal text colour, while every role line is shown in
				// SaddleBrown.
				this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
				this.rbtIA.Enabled = true;
				this.rbtIC.Enabled = true;
				this.chkIB.Enabled = true;
				this.numIA.Enabled = true;
				this.numIR.Enabled = true;
			} 
			// Inizializza Tempi
			Utility.SetNum(this.numIA,      200, 10000, _dba.Params.f403_ITOn[_Line]);
			Utility.SetNum(this.numIR,      200, 10000, _dba.Params.f404_ITOff[_Line]);
			// Setta i check di configurazione del dispositivo --------------------------------------
			if((_dba.Params.f402_IFlag[_Line] & (int)pIFlags.ChiusoAnom)==0) this.rbtIA.Checked = true;
			else this.rbtIC.Checked = true;
			// No handler is attached to chkIB, so the balanced setting does not enable or disable
			// the time fields.
			if((_dba.Params.f402_IFlag[_Line] & (int)pIFlags.Bilanciato)!=0) this.chkIB.Checked = true;
			else this.chkIB.Checked = false;
			return true;
		}
		// Usata per la valorizzazione delle variabili
		public bool ReSave() {
			// The type is always saved as H24, whatever role the line has.
			_dba.Params.f401_ITipo[_Line] = (ushort)pIType.H24;
			// Piazzo i flags: solo i bit mostrati qui, gli altri restano
			pIFlags flags = (pIFlags)_dba.Params.f402_IFlag[_Line] & ~(pIFlags.ChiusoAnom | pIFlags.Bilanciato);
			// Only the two bits shown in the row are rebuilt. For example, a stored value holding
			// Bilanciato plus some other bit, saved with rbtIC checked and chkIB cleared, keeps
			// the other bit, loses Bilanciato and gains ChiusoAnom.
			if(this.rbtIC.Checked) flags = flags | pIFlags.ChiusoAnom;
			if(this.chkIB.Checked) flags = flags | pIFlags.Bilanciato;
			// The decimal spinner value is cast to ushort, which drops any fraction, so the
			// spinner ranges must stay within 0 to 65535 for the cast to succeed.
			_dba.Params.f403_ITOn[_Line] = (ushort)numIA.Value;
			_dba.Params.f404_ITOff[_Line] = (ushort)numIR.Value;
			_dba.Params.f402_IFlag[_Line] = (ushort)flags;
			// Salvo le variabili sullo specifico elemento
			_dba.Params.f403_ITOn[_Line] = (ushort)this.numIA.Value;
			_dba.Params.f404_ITOff[_Line] = (ushort)this.numIR.Value;
			// Ok
			return true;
		}
		#endregion

		#region Component Designer generated code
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
			this.numIR = new System.Windows.Forms.NumericUpDown();
			this.numIA = new System.Windows.Forms.NumericUpDown();
			this.rbtIC = new System.Windows.Forms.RadioButton();
			this.rbtIA = new System.Windows.Forms.RadioButton();
			this.chkIB = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numIR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numIA)).BeginInit();
			this.SuspendLayout();
			// 
			// numIR
			// 
			this.numIR.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.numIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numIR.Location = new System.Drawing.Point(587, 3);
			this.numIR.Name = "numIR";
			this.numIR.Size = new System.Drawing.Size(66, 21);
			this.numIR.TabIndex = 18;
			this.numIR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numIA
			// 
			this.numIA.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.numIA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numIA.Location = new System.Drawing.Point(516, 3);
			this.numIA.Name = "numIA";
			this.numIA.Size = new System.Drawing.Size(66, 21);
			this.numIA.TabIndex = 19;
			this.numIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// rbtIC
			// 
			this.rbtIC.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbtIC.AutoSize = true;
			this.rbtIC.Location = new System.Drawing.Point(381, 8);
			this.rbtIC.Name = "rbtIC";
			this.rbtIC.Size = new System.Drawing.Size(14, 13);
			this.rbtIC.TabIndex = 16;
			this.rbtIC.TabStop = true;
			this.rbtIC.UseVisualStyleBackColor = true;
			// 
			// rbtIA
			// 
			this.rbtIA.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbtIA.AutoSize = true;
			this.rbtIA.Location = new System.Drawing.Point(328, 8);
			this.rbtIA.Name = "rbtIA";
			this.rbtIA.Size = new System.Drawing.Size(14, 13);
			this.rbtIA.TabIndex = 17;
			this.rbtIA.TabStop = true;
			this.rbtIA.UseVisualStyleBackColor = true;
			// 
			// chkIB
			// 
			this.chkIB.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkIB.AutoSize = true;
			this.chkIB.Location = new System.Drawing.Point(449, 7);
			this.chkIB.Name = "chkIB";
			this.chkIB.Size = new System.Drawing.Size(15, 14);
			this.chkIB.TabIndex = 15;
			this.chkIB.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.SaddleBrown;
			this.label1.Location = new System.Drawing.Point(7, 4);
			this.label1.Margin = new System.Windows.Forms.Padding(1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(307, 21);
			this.label1.TabIndex = 20;
			this.label1.Text = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Tab3_Ingresso
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numIR);
			this.Controls.Add(this.numIA);
			this.Controls.Add(this.rbtIC);
			this.Controls.Add(this.rbtIA);
			this.Controls.Add(this.chkIB);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "Tab3_Ingresso";
			this.Size = new System.Drawing.Size(807, 29);
			((System.ComponentModel.ISupportInitialize)(this.numIR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numIA)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
