/*
 * Drives the main form against a simulated device to check the Analogica tab. The form connects
 * over the device's port, and the test edits one panel's thresholds, balanced-mode box and contact
 * radio. It then makes the device change an input and reads the last chart points of two panels.
 * The parameter arrays are checked only after switching back to tab 0, the point at which the test
 * expects the panel's edits to have reached them.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Phoenix.Tabs;
using Xunit;

namespace Phoenix.Tests
{
    public class AnalogicaTests
    {
        [Fact]
        public void EditedThresholdsReachTheParametersAndReadingsTheChart()
        {
            using (var device = new DeviceProcess())
                Gui.Run(() =>
                {
                    using (var f = new Form1())
                    {
                        f.Show();
                        f.Connect(false, device.Port, "115200");
                        var tabs = f.Controls.OfType<TabControl>().Single();
                        // Index 2 is the Analogica page, in the tab order that StartTests asserts.
                        tabs.SelectedIndex = 2;
                        // Gives the tab time to build its panels before their private fields are
                        // read through Gui.Field.
                        Gui.Wait(200);
                        // The other bits of the flags stay as they are.
                        f.Database.Params.f402_IFlag[3] = 0x04;
                        // Panel 3 matches index 3 of the parameter arrays checked at the end.
                        var panel = ((Tab3_Analogica[])Gui.Field(f, "_analogica"))[3];
                        // Balanced mode is refused while the high threshold lies below the middle one.
                        var balanced = (CheckBox)Gui.Field(panel, "chkAN");
                        balanced.Checked = false;
                        ((NumericUpDown)Gui.Field(panel, "numM")).Value = 500;
                        ((NumericUpDown)Gui.Field(panel, "numH")).Value = 100;
                        // With high 100 below middle 500, the box is expected to turn itself back
                        // off.
                        balanced.Checked = true;
                        Assert.False(balanced.Checked);
                        ((NumericUpDown)Gui.Field(panel, "numH")).Value = 900;
                        // High 900 now lies above middle 500, so this time balanced mode is kept.
                        balanced.Checked = true;
                        ((RadioButton)Gui.Field(panel, "rbtNO")).Checked = true;

                        // The device sets input 4, and the 1.5 s wait lets new readings reach the
                        // charts.
                        device.Type("in 4 1");
                        Gui.Wait(1500);
                        var chart = (Chart)Gui.Field(panel, "chart1");
                        // Panels 3 and 2 expect different last values, 820 and 300, so each chart
                        // is shown to plot its own reading.
                        Assert.Equal(820, chart.Series[0].Points.Last().YValues[0]);
                        var other = (Chart)Gui.Field(((Tab3_Analogica[])Gui.Field(f, "_analogica"))[2], "chart1");
                        Assert.Equal(300, other.Series[0].Points.Last().YValues[0]);

                        tabs.SelectedIndex = 0;
                        Assert.Equal(900, f.Database.Params.f407_IAdcH[3]);
                        // 0x07 keeps the 0x04 bit written before the edits and adds the two lower
                        // bits the test expects from the panel's ticked controls.
                        Assert.Equal(0x07, f.Database.Params.f402_IFlag[3]);
                    }
                });
        }
    }
}
