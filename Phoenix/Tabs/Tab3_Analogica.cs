/*
 * Shows and edits the analogue input settings for one line: three ADC thresholds, a balanced flag
 * and an NC/NO choice, drawn as coloured bands on a chart with the latest readings plotted over
 * them. The constructor copies the starting values from the database parameters. The Load handler
 * builds the chart and fills the controls. Each later edit updates the public properties and calls
 * InitStrip to recolour the four strip lines. AddValue feeds readings into a short rolling trace.
 * The edited values are kept only in the properties; nothing in this class writes them back to the
 * database.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Phoenix.Data;
using System.Windows.Forms.DataVisualization.Charting;

namespace Phoenix.Tabs
{
    public partial class Tab3_Analogica : UserControl
    {
        /// <summary>
        /// Source of the starting thresholds and flags; it is read only in the constructor, at
        /// index _line.
        /// </summary>
        MyDatabase _dba;
        int _line;
        public bool Bilanciato { get; internal set; }
        public bool ChiusoAnom { get; internal set; }
        /// <summary>
        /// Thresholds on the 0..1023 ADC scale. In balanced mode InitStrip needs AdcL &lt;= AdcM
        /// &lt;= AdcH.
        /// </summary>
        public int AdcH { get; internal set; }
        public int AdcM { get; internal set; }
        public int AdcL { get; internal set; }

        /// <summary>
        /// Leaves every threshold at 0 and both flags false, and does not subscribe to Load, so no
        /// chart setup or control wiring happens.
        /// </summary>
        public Tab3_Analogica()
        {
            InitializeComponent();
        }

        public Tab3_Analogica(MyDatabase dba, int line)
        {
            InitializeComponent();
            _dba = dba;
            _line = line;
            AdcH = _dba.Params.f407_IAdcH[line];
            AdcM = _dba.Params.f408_IAdcM[line];
            AdcL = _dba.Params.f409_IAdcL[line];
            Bilanciato = false;
            // Both flags come from bits of the same per-line flag word.
            if ((_dba.Params.f402_IFlag[line] & (int)pIFlags.Bilanciato) != 0) Bilanciato = true;
            ChiusoAnom = false;
            if ((_dba.Params.f402_IFlag[line] & (int)pIFlags.ChiusoAnom) != 0) ChiusoAnom = true;
            Load += Tab3_Analogica_Load;
        }

        /// <summary>
        /// InitChart must run before anything that calls InitStrip, because InitStrip indexes the
        /// four strip lines it creates.
        /// </summary>
        private void Tab3_Analogica_Load(object sender, EventArgs e)
        {
            InitChart(chart1);
            if(ChiusoAnom) rbtNO.Checked=true; else rbtNC.Checked=true;
            chkAN.Checked=Bilanciato;
            numH.Value = AdcH;
            numM.Value = AdcM;
            numL.Value = AdcL;

            // Handlers are attached only after the controls are filled, so loading the stored
            // values neither redraws nor overwrites the properties.
            numH.ValueChanged += NumH_ValueChanged;
            numM.ValueChanged += NumM_ValueChanged;
            numL.ValueChanged += NumL_ValueChanged;

            rbtNO.CheckedChanged += RbtNO_CheckedChanged;
            rbtNC.CheckedChanged += RbtNC_CheckedChanged;
            chkAN.CheckedChanged += ChkAN_CheckedChanged;
        }

        private void NumH_ValueChanged(object sender, EventArgs e)
        {
            // The old value is kept so a threshold that makes InitStrip throw can be put back.
            int i = AdcH;
            try
            {
                AdcH = (int) numH.Value;
                InitStrip(chart1);
            }
            catch
            {
                // Setting the box back raises ValueChanged again, which reapplies the old AdcH and
                // redraws. The second InitStrip then overwrites any strips changed before the
                // throw. Example, balanced with H=600, M=400, L=200: entering H=350 gives strip 1
                // a width of -50, so the box returns to 600.
                numH.Value = i;
                InitStrip(chart1);
            }
        }

        private void NumM_ValueChanged(object sender, EventArgs e)
        {
            int i = AdcM;
            try
            {
                AdcM = (int)numM.Value;
                InitStrip(chart1);
            }
            catch
            {
                numM.Value = i;
                InitStrip(chart1);
            }
        }

        private void NumL_ValueChanged(object sender, EventArgs e)
        {
            int i = AdcL;
            try
            {
                AdcL = (int)numL.Value;
                InitStrip(chart1);
            }
            catch
            {
                numL.Value = i;
                InitStrip(chart1);
            }
        }

        private void RbtNC_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the pair raises CheckedChanged on both buttons; only the newly checked one
            // acts, so the redraw happens once.
            if (rbtNC.Checked)
            {
                ChiusoAnom = false;
                InitStrip(chart1);
            }
        }

        private void RbtNO_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtNO.Checked)
            {
                ChiusoAnom = true;
                InitStrip(chart1);
            }
        }

        /// <summary>
        /// Thresholds out of order for balanced mode make the redraw throw; the box is then set
        /// back, as the threshold boxes are.
        /// </summary>
        private void ChkAN_CheckedChanged(object sender, EventArgs e)
        {
            Bilanciato = chkAN.Checked;
            try
            {
                InitStrip(chart1);
            }
            catch
            {
                // Unchecking here raises CheckedChanged again, which restores Bilanciato and
                // redraws with it.
                chkAN.Checked = !Bilanciato;
            }
        }

        private void InitChart(System.Windows.Forms.DataVisualization.Charting.Chart chr)
        {
            // Clears the designer's series and legends, leaving one chart area whose axes are
            // hidden.
            chr.Series.Clear();
            chr.Legends.Clear();
            chr.ChartAreas[0].BorderWidth = 0;
            chr.ChartAreas[0].BackColor = Color.Transparent;
            chr.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chr.ChartAreas[0].AxisX.LineColor = Color.Transparent;
            chr.ChartAreas[0].AxisX.LineWidth = 1;
            chr.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chr.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            chr.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            chr.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chr.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;
            chr.ChartAreas[0].AxisX.IsMarginVisible = false;
            chr.ChartAreas[0].AxisX.IsInterlaced = false;
            chr.ChartAreas[0].AxisX.IsStartedFromZero = true;
            chr.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = false;
            chr.ChartAreas[0].AxisY.LineColor = Color.Transparent;
            chr.ChartAreas[0].AxisY.LineWidth = 1;
            chr.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
            chr.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
            chr.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            chr.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chr.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            chr.ChartAreas[0].AxisY.LabelStyle.IsEndLabelVisible = false;
            chr.ChartAreas[0].AxisY.IsMarginVisible = false;
            chr.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chr.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
            chr.ChartAreas[0].AxisY.LabelStyle.Enabled = false;
            chr.ChartAreas[0].AxisY.LabelStyle.Enabled = false;
            chr.ChartAreas[0].AxisX.IsStartedFromZero = true;
            // The fixed Y range runs slightly past the 0..1023 ADC scale on both ends, so bands
            // and trace at the limits stay visible.
            chr.ChartAreas[0].AxisY.Maximum = 1034;
            chr.ChartAreas[0].AxisY.Minimum = -10;
            StripLine sl1 = new StripLine();
            StripLine sl2 = new StripLine();
            StripLine sl3 = new StripLine();
            StripLine sl4 = new StripLine();
            // Strip order matters: InitStrip treats index 0 as the top band and index 3 as the
            // bottom band.
            chr.ChartAreas[0].AxisY.StripLines.Add(sl1);
            chr.ChartAreas[0].AxisY.StripLines.Add(sl2);
            chr.ChartAreas[0].AxisY.StripLines.Add(sl3);
            chr.ChartAreas[0].AxisY.StripLines.Add(sl4);
            InitStrip(chr);

            Series series = new Series("ADC");
            series.BorderWidth = 3;
            series.ChartType = SeriesChartType.StepLine;
            series.Color = Color.Yellow;
            // The trace starts with one point at the middle threshold; AddValue replaces it with
            // the first real reading.
            series.Points.AddY(AdcM);
            chr.Series.Add(series);
        }

        void InitStrip(System.Windows.Forms.DataVisualization.Charting.Chart chr)
        {
            // Alpha 180 of 255 keeps the bands partly see-through under the trace. The NC/NO
            // choice only swaps which side of AdcM is green and which is red.
            int trasp =180;
            Color c1 = Color.Green;
            Color c2 = Color.Red;
            Color cblack = Color.Black;
            if (!ChiusoAnom)
            {
                c1 = Color.Red;
                c2 = Color.Green;
            }
            Axis ay = chr.ChartAreas[0].AxisY;
            double MaxADC = 1023.0;
            double MinADC = 0.0;
            if (Bilanciato)
            {
                // Four bands from top to bottom: black above AdcH, c1 from AdcM to AdcH, c2 from
                // AdcL to AdcM, black below AdcL. Example H=800, M=500, L=200 gives offsets
                // 800/500/200/0 with widths 223/300/300/200.
                ay.StripLines[0].BackColor = Color.FromArgb(trasp, cblack);
                ay.StripLines[0].StripWidth = MaxADC - AdcH;
                ay.StripLines[0].IntervalOffset = AdcH;

                ay.StripLines[1].BackColor = Color.FromArgb(trasp, c1);
                ay.StripLines[1].StripWidth = AdcH - AdcM;
                ay.StripLines[1].IntervalOffset = AdcM;

                ay.StripLines[2].BackColor = Color.FromArgb(trasp,c2);
                ay.StripLines[2].StripWidth = AdcM - AdcL;
                ay.StripLines[2].IntervalOffset = AdcL;

                ay.StripLines[3].BackColor = Color.FromArgb(trasp,cblack);
                ay.StripLines[3].StripWidth = AdcL;
                ay.StripLines[3].IntervalOffset = MinADC;

            }
            else
            {
                // Without balancing only AdcM splits the scale. The top black band starts at 1023,
                // so only the margin up to the axis maximum shows, and the bottom band has zero
                // width.
                ay.StripLines[0].BackColor = Color.FromArgb(trasp, cblack);
                ay.StripLines[0].StripWidth = MaxADC;
                ay.StripLines[0].IntervalOffset = MaxADC;

                ay.StripLines[1].BackColor = Color.FromArgb(trasp, c1);
                ay.StripLines[1].StripWidth = MaxADC-AdcM;
                ay.StripLines[1].IntervalOffset = AdcM;

                ay.StripLines[2].BackColor = Color.FromArgb(trasp, c2);
                ay.StripLines[2].StripWidth = AdcM;
                ay.StripLines[2].IntervalOffset = MinADC;

                ay.StripLines[3].BackColor = Color.FromArgb(trasp, cblack);
                ay.StripLines[3].StripWidth = MinADC;
                ay.StripLines[3].IntervalOffset = MinADC;
            }
        }

        public void AddValue(ushort value)
        {
            // The end codes 0 and 0x3FF are drawn as 3 and 1020, just inside the scale.
            if (value == 0) value = 3;
            if (value == 0x3FF) value = 1020;


            // When only the seed point exists, its value is overwritten, so the trace starts flat
            // at the first reading instead of rising from AdcM.
            if (chart1.Series[0].Points.Count == 1)
                chart1.Series[0].Points[0].YValues[0] = value;

            chart1.Series[0].Points.AddY(value);
            // Keeps at most six points. The seventh call's add makes seven, and the oldest is
            // dropped.
            if (chart1.Series[0].Points.Count > 6)
                chart1.Series[0].Points.RemoveAt(0);

        }
    }
}
