/*
 * Checks parameter files and defaults through the main form. A saved file must reopen to the same
 * bytes. A file that is not a parameter file must be refused with a message and leave the loaded
 * parameters unchanged. Default must fill the input rows of the first tab with their default
 * texts, times and flags. Both round trips compare ToByteArray of the whole parameter set.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Phoenix.Data;
using Phoenix.Tabs;
using Xunit;

namespace Phoenix.Tests
{
    public class ParamFileTests
    {
        [Fact]
        public void SavedFileOpensToTheSameParametersAndAnotherFileIsRefused()
        {
            Gui.Run(() =>
            {
                using (var f = new Form1())
                {
                    f.Show();
                    f.Default();
                    // A value that is not a default, so a match shows the file was loaded rather
                    // than the defaults.
                    f.Database.Params.StringToBytes("Magazzino", f.Database.Params.f501_EImpianto);
                    string file = Path.Combine(f.Database.PathFileCfg(), "prova.cfg");
                    Directory.CreateDirectory(f.Database.PathFileCfg());
                    Assert.True(f.SaveParams(file));
                    // Snapshot taken right after the save, for both later comparisons.
                    byte[] saved = f.Database.Params.ToByteArray(f.Database.Params);

                    // Starting from empty parameters means only a successful open can bring back
                    // the saved bytes.
                    f.Database.Params = new MyParams();
                    Assert.True(f.OpenParams(file));
                    Assert.Equal(saved, f.Database.Params.ToByteArray(f.Database.Params));

                    string other = Path.GetTempFileName();
                    File.WriteAllText(other, "non sono parametri");
                    string title = null;
                    // The handler records the message box title and closes it with OK.
                    using (Gui.OnDialog<MessageBoxEx>(m => { title = m.Text; m.DialogResult = DialogResult.OK; }))
                        Assert.False(f.OpenParams(other));
                    Assert.Equal("Apri", title);
                    // The refused open must leave the parameters loaded before it untouched.
                    Assert.Equal(saved, f.Database.Params.ToByteArray(f.Database.Params));
                }
            });
        }

        [Fact]
        public void DefaultShowsTheDefaultRolesAndTimesInTheInputRows()
        {
            Gui.Run(() =>
            {
                using (var f = new Form1())
                {
                    f.Show();
                    // Lets the tabs finish building before Default is applied.
                    Application.DoEvents();
                    f.Default();
                    // The rows inside the first tab's first control are taken in order, so rows[2]
                    // is input 3.
                    var rows = f.Controls.OfType<TabControl>().Single().TabPages[0].Controls[0].Controls.OfType<Tab3_Ingresso>().ToList();
                    Assert.Equal("Allarme Incendio", ((Label)Gui.Field(rows[0], "label1")).Text);
                    Assert.Equal("Impianto Antincendio - Guasto", ((Label)Gui.Field(rows[1], "label1")).Text);
                    Assert.Equal("Ingresso Generico 3", ((Label)Gui.Field(rows[2], "label1")).Text);
                    // Row 5 defaults to 1000 with chkIB ticked, and its ADM-CID code 130 differs
                    // from input 1's 110.
                    Assert.Equal(1000, ((NumericUpDown)Gui.Field(rows[5], "numIA")).Value);
                    Assert.True(((CheckBox)Gui.Field(rows[5], "chkIB")).Checked);
                    Assert.Equal("130", f.Database.Params.BytesToString(f.Database.Params.f502_ECCid[5]));
                    Assert.Equal("110", f.Database.Params.BytesToString(f.Database.Params.f502_ECCid[0]));
                }
            });
        }
    }
}
