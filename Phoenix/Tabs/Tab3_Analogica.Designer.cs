namespace Phoenix.Tabs
{
    partial class Tab3_Analogica
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAN = new System.Windows.Forms.CheckBox();
            this.rbtNC = new System.Windows.Forms.RadioButton();
            this.rbtNO = new System.Windows.Forms.RadioButton();
            this.numL = new System.Windows.Forms.NumericUpDown();
            this.numM = new System.Windows.Forms.NumericUpDown();
            this.numH = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chart1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(176, 211);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 100F;
            chartArea1.InnerPlotPosition.Width = 100F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 96F;
            chartArea1.Position.Width = 95.8F;
            chartArea1.Position.X = 2F;
            chartArea1.Position.Y = 3F;
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(176, 100);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkAN);
            this.panel1.Controls.Add(this.rbtNC);
            this.panel1.Controls.Add(this.rbtNO);
            this.panel1.Controls.Add(this.numL);
            this.panel1.Controls.Add(this.numM);
            this.panel1.Controls.Add(this.numH);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(176, 111);
            this.panel1.TabIndex = 1;
            // 
            // chkAN
            // 
            this.chkAN.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAN.AutoSize = true;
            this.chkAN.Location = new System.Drawing.Point(49, 28);
            this.chkAN.Name = "chkAN";
            this.chkAN.Size = new System.Drawing.Size(74, 16);
            this.chkAN.TabIndex = 3;
            this.chkAN.Text = "Bilanciato";
            this.chkAN.UseVisualStyleBackColor = true;
            // 
            // rbtNC
            // 
            this.rbtNC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbtNC.AutoSize = true;
            this.rbtNC.Location = new System.Drawing.Point(49, 8);
            this.rbtNC.Name = "rbtNC";
            this.rbtNC.Size = new System.Drawing.Size(39, 16);
            this.rbtNC.TabIndex = 2;
            this.rbtNC.TabStop = true;
            this.rbtNC.Text = "NC";
            this.rbtNC.UseVisualStyleBackColor = true;
            // 
            // rbtNO
            // 
            this.rbtNO.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbtNO.AutoSize = true;
            this.rbtNO.Location = new System.Drawing.Point(88, 8);
            this.rbtNO.Name = "rbtNO";
            this.rbtNO.Size = new System.Drawing.Size(40, 16);
            this.rbtNO.TabIndex = 2;
            this.rbtNO.TabStop = true;
            this.rbtNO.Text = "NO";
            this.rbtNO.UseVisualStyleBackColor = true;
            // 
            // numL
            // 
            this.numL.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numL.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numL.Location = new System.Drawing.Point(59, 84);
            this.numL.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numL.Name = "numL";
            this.numL.Size = new System.Drawing.Size(59, 18);
            this.numL.TabIndex = 1;
            this.numL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numM
            // 
            this.numM.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numM.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numM.Location = new System.Drawing.Point(59, 66);
            this.numM.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numM.Name = "numM";
            this.numM.Size = new System.Drawing.Size(59, 18);
            this.numM.TabIndex = 1;
            this.numM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numH
            // 
            this.numH.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.numH.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numH.Location = new System.Drawing.Point(59, 48);
            this.numH.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
            this.numH.Name = "numH";
            this.numH.Size = new System.Drawing.Size(59, 18);
            this.numH.TabIndex = 1;
            this.numH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numH.Value = new decimal(new int[] { 1023, 0, 0, 0 });
            // 
            // Tab3_Analogica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Tab3_Analogica";
            this.Size = new System.Drawing.Size(176, 211);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkAN;
        private System.Windows.Forms.RadioButton rbtNC;
        private System.Windows.Forms.RadioButton rbtNO;
        private System.Windows.Forms.NumericUpDown numL;
        private System.Windows.Forms.NumericUpDown numM;
        private System.Windows.Forms.NumericUpDown numH;
    }
}
