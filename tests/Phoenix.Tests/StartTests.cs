/*
 * Opens the main form without a device and checks the tab titles in order. It then edits an input
 * row and an output row and expects their values in the parameter arrays once another tab is
 * selected. It also shows that visiting the Analogica tab rewrites no input flags, and that a flag
 * bit shown by no control survives the row's edits.
 */
using System.Linq;
using System.Windows.Forms;
using Phoenix.Data;
using Phoenix.Tabs;
using Xunit;

namespace Phoenix.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabsAndRowEditsReachTheParameters()
        {
            Gui.Run(() =>
            {
                using (var f = new Form1())
                {
                    f.Show();
                    Application.DoEvents();
                    var tabs = f.Controls.OfType<TabControl>().Single();
                    Assert.Equal(new[] { "Ingressi", "Uscite", "Analogica", "Messaggi Utente", "Eventi e Azioni", "Test Live", "Test Live Orologio" },
                        tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                    // A flag that no control of the row shows stays as it is.
                    f.Database.Params.f402_IFlag[2] = (ushort)pIFlags.SmsAllarme;
                    // The third row edits index 2 of the input arrays.
                    var input = tabs.TabPages[0].Controls[0].Controls.OfType<Tab3_Ingresso>().ElementAt(2);
                    ((NumericUpDown)Gui.Field(input, "numIA")).Value = 3000;
                    ((CheckBox)Gui.Field(input, "chkIB")).Checked = true;
                    // The parameters are read only after the selected tab changes.
                    tabs.SelectedIndex = 1;
                    Application.DoEvents();
                    Assert.Equal(3000, f.Database.Params.f403_ITOn[2]);
                    // Ticking chkIB adds Bilanciato, and the SmsAllarme bit written beforehand
                    // stays.
                    Assert.Equal((ushort)(pIFlags.Bilanciato | pIFlags.SmsAllarme), f.Database.Params.f402_IFlag[2]);

                    var output = tabs.TabPages[1].Controls[0].Controls.OfType<Tab3_Uscita>().ElementAt(4);
                    ((CheckBox)Gui.Field(output, "chkUI")).Checked = true;
                    // Analogica shows the flags as they are now, so visiting it changes none.
                    tabs.SelectedIndex = 2;
                    Application.DoEvents();
                    tabs.SelectedIndex = 0;
                    Application.DoEvents();
                    Assert.Equal((ushort)(pIFlags.Bilanciato | pIFlags.SmsAllarme), f.Database.Params.f402_IFlag[2]);
                    Assert.Equal(1000, f.Database.Params.f423_OTOn[4]);
                    // Only the Impulsiva bit is masked out, since the other output flags are not
                    // under test.
                    Assert.Equal((ushort)pOFlags.Impulsiva, f.Database.Params.f422_OFlag[4] & (ushort)pOFlags.Impulsiva);
                    Assert.Equal(1, f.Database.Params.f421_OTipo[4]);
                }
            });
        }
    }
}
