/*
 * Checks the Eventi e Azioni tab with no device attached. The code table files are written on a
 * first start and read back on a second. The ADM-CID context menu is built from the sections of
 * those codes. Edits in the event grid, its copy and clear buttons, and a save are each expected
 * to land in the parameter arrays, checked after leaving the tab or saving. The last part shows
 * the SIA-DCS columns following the protocol parameter.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Phoenix.Data;
using Phoenix.Tabs;
using Xunit;

namespace Phoenix.Tests
{
    public class EventiTests
    {
        [Fact]
        public void CodeTablesFromTheirFilesFeedTheMenusAndGridEditsReachTheParameters()
        {
            Gui.Run(() =>
            {
                var dba = new MyDatabase();
                // Removing the ADM-CID file forces the next start to write it again.
                File.Delete(dba.FileAdmCid());
                // The first start saves the built-in tables, the second loads them from the files.
                new Form1().Dispose();
                Assert.True(File.Exists(dba.FileAdmCid()) && File.Exists(dba.FileSiaDcs()) && File.Exists(dba.FileMccMnc()));
                using (var f = new Form1())
                {
                    f.Show();
                    // Default parameters give the grid known starting values.
                    f.Default();
                    var tabs = f.Controls.OfType<TabControl>().Single();
                    tabs.SelectedIndex = 4;
                    Application.DoEvents();
                    var tab = tabs.TabPages[4].Controls.OfType<Tab5_EventiAzioni2>().Single();

                    // Sections come from a fresh MyAdmCid in the order they are first met. The
                    // menu must list exactly these, in this order, and there must be more than
                    // one.
                    var sections = new MyAdmCid().CID.Values.Select(c => c.Section).Distinct().ToList();
                    var menu = (ContextMenu)Gui.Field(tab, "Dc05");
                    Assert.True(sections.Count > 1);
                    Assert.Equal(sections, menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));

                    // A code from the menu of event 3's ADM-CID cell, being edited, stays once the edit ends.
                    var grid = (DataGridView)Gui.Field(tab, "dgv1");
                    // Row 2 is event 3, and its ADM-CID cell is put in edit mode before the menu
                    // code is picked.
                    grid.CurrentCell = grid.Rows[2].Cells["ECID"];
                    grid.BeginEdit(true);
                    // The first code of the second section; its Tag holds the code text that is
                    // later compared with the parameters.
                    var code = menu.MenuItems[1].MenuItems[0];
                    code.PerformClick();
                    grid.EndEdit();
                    grid.Rows[2].Cells["CENR"].Value = false;
                    grid.Rows[2].Cells["SMS1"].Value = "Ripristino";
                    grid.Rows[2].Cells["VOC2"].Value = "Variazione";
                    grid.Rows[2].Cells["DCSI"].Value = "QA";

                    tabs.SelectedIndex = 0;
                    Assert.Equal((string)code.Tag, f.Database.Params.BytesToString(f.Database.Params.f502_ECCid[2]));
                    Assert.Equal("QA", f.Database.Params.BytesToString(f.Database.Params.f503_EDcsI[2]));
                    // Whole flag words are compared, so any other bit left set would fail these
                    // checks.
                    Assert.Equal(1 << 8, f.Database.Params.f505_EFlagSMS[2]);
                    Assert.Equal(1 << 1 | 1 << 9, f.Database.Params.f506_EFlagVOC[2]);
                    // Unticking CENR clears bit 1, and the expected value is 7 & ~2 = 5.
                    Assert.Equal(7 & ~2, f.Database.Params.f507_EFlagCEN[2]);

                    // The first event's SMS actions are copied to every event, then cleared; a code
                    // still being typed on another event is kept.
                    tabs.SelectedIndex = 4;
                    grid.Rows[0].Cells["SMS3"].Value = "Allarme";
                    // Row 5 is typed into and left in edit when the copy button is pressed.
                    Gui.Type(grid, 5, "ECID", "321");
                    ((Button)Gui.Field(tab, "button2")).PerformClick();
                    Assert.Equal("321", f.Database.Params.BytesToString(f.Database.Params.f502_ECCid[5]));
                    // Indices 40 and 63 test events far from the first one, which the copy came
                    // from.
                    Assert.Equal(1 << 2, f.Database.Params.f505_EFlagSMS[40]);
                    Assert.Equal(1 << 2, f.Database.Params.f505_EFlagSMS[63]);
                    // The copy is also expected in the grid rows, not only in the parameters.
                    Assert.Equal("Allarme", grid.Rows[40].Cells["SMS3"].Value);
                    ((Button)Gui.Field(tab, "button1")).PerformClick();
                    // OR-ing the first and the last flag word gives zero only if both were
                    // cleared.
                    Assert.Equal(0, f.Database.Params.f505_EFlagSMS[0] | f.Database.Params.f505_EFlagSMS[63]);

                    // So is one saved at once.
                    Gui.Type(grid, 6, "ECID", "602");
                    // Saving must first commit the code still being typed on row 6.
                    Assert.True(f.SaveParams(Path.GetTempFileName()));
                    Assert.Equal("602", f.Database.Params.BytesToString(f.Database.Params.f502_ECCid[6]));
                    // A cleared code (DBNull, as .NET Framework's grid stores it) is stored empty.
                    grid.Rows[0].Cells["ECID"].Value = System.DBNull.Value;
                    tabs.SelectedIndex = 0;
                    Assert.Equal("", f.Database.Params.BytesToString(f.Database.Params.f502_ECCid[0]));

                    // Under protocol 2 (AePsx) the SIA-DCS columns are hidden.
                    tabs.SelectedIndex = 0;
                    // Set while another tab is shown, so the Eventi tab reads it on its next
                    // visit.
                    f.Database.Params.f301_Protocollo[0] = 2;
                    tabs.SelectedIndex = 4;
                    Assert.False(grid.Columns["DCSI"].Visible || grid.Columns["DCSR"].Visible);
                    // Only the SIA-DCS columns follow the protocol; the ADM-CID column stays
                    // visible.
                    Assert.True(grid.Columns["ECID"].Visible);
                }
            });
        }
    }
}
