/*
 * Checks the Messaggi Utente tab with default parameters. The test generates the voice files into
 * the ZH folder under the MP3 path and saves a text still in edit. It uses the clear and restore
 * buttons and copies the files to the first ready drive through FormSelectMp3. Both ZH folders are
 * deleted first, so the lists compared come only from this run, and the drive copy is removed in
 * finally even when an assertion fails.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Phoenix.Tabs;
using Xunit;

namespace Phoenix.Tests
{
    public class MessaggiTests
    {
        [Fact]
        public void VoiceFilesAreCreatedAndSynchronisedToTheDrive()
        {
            Gui.Run(() =>
            {
                using (var f = new Form1())
                {
                    f.Show();
                    f.Default();
                    var tabs = f.Controls.OfType<TabControl>().Single();
                    tabs.SelectedIndex = 3;
                    Application.DoEvents();
                    var tab = tabs.TabPages[3].Controls.OfType<Tab4_MessaggiUtente>().Single();
                    string zh = Path.Combine(f.Database.PathFileMp3(), "ZH");
                    if (Directory.Exists(zh)) Directory.Delete(zh, true);

                    // The files speak the texts on screen, one still being typed too.
                    var grid = (DataGridView)Gui.Field(tab, "dgv1");
                    Gui.Type(grid, 0, "TXT", "Allarme incendio nel magazzino al piano terra, uscire subito");
                    ((Button)Gui.Field(tab, "button1")).PerformClick();
                    // Range(32, 32) is 32 to 63, and all names have two digits, so the string sort
                    // in the check below matches this numeric order.
                    var expected = Enumerable.Range(0, 8).Concat(Enumerable.Range(32, 32)).Concat(Enumerable.Range(80, 4)).Select(i => i.ToString("D2") + ".mp3");
                    Assert.Equal(expected, Directory.GetFiles(zh).Select(Path.GetFileName).OrderBy(n => n));
                    byte[] incendio = File.ReadAllBytes(Path.Combine(zh, "00.mp3"));
                    // The file starts with an ID3 tag header.
                    Assert.Equal("ID3", Encoding.ASCII.GetString(incendio, 0, 3));
                    Assert.Contains("Ingresso1", Encoding.ASCII.GetString(incendio));
                    // A longer text is a longer recording.
                    Assert.True(incendio.Length > new FileInfo(Path.Combine(zh, "01.mp3")).Length + 2000);

                    // A text still being typed is saved.
                    Gui.Type(grid, 1, "TXT", "Furto");
                    Assert.True(f.SaveParams(Path.GetTempFileName()));
                    Assert.Equal("Furto", f.Database.Params.BytesToString(f.Database.Params.f801_VOC[1]));

                    // Clear empties the texts, Aggiorna brings back the default ones.
                    ((Button)Gui.Field(tab, "button4")).PerformClick();
                    Assert.Equal("", f.Database.Params.BytesToString(f.Database.Params.f801_VOC[0]));
                    ((Button)Gui.Field(tab, "button3")).PerformClick();
                    Assert.Equal("Incendio", f.Database.Params.BytesToString(f.Database.Params.f801_VOC[0]));

                    // The copies go to a ZH folder at the root of the first ready drive.
                    string drive = Path.Combine(DriveInfo.GetDrives().First(d => d.IsReady).RootDirectory.FullName, "ZH");
                    if (Directory.Exists(drive)) Directory.Delete(drive, true);
                    try
                    {
                        // Each time the drive dialog opens, its first entry is chosen and OK is
                        // pressed.
                        using (Gui.OnDialog<FormSelectMp3>(d =>
                        {
                            ((ListBox)Gui.Field(d, "listBox1")).SelectedIndex = 0;
                            d.DialogResult = DialogResult.OK;
                        }))
                        {
                            ((Button)Gui.Field(tab, "button2")).PerformClick();
                            Assert.Equal(expected, Directory.GetFiles(drive).Select(Path.GetFileName).OrderBy(n => n));
                            // One extra byte makes 05.mp3 differ, so the second sync has to copy
                            // it again.
                            File.AppendAllText(Path.Combine(zh, "05.mp3"), "x");
                            ((Button)Gui.Field(tab, "button2")).PerformClick();
                        }
                        // After both clicks the drive copy must equal the changed file.
                        Assert.Equal(File.ReadAllBytes(Path.Combine(zh, "05.mp3")), File.ReadAllBytes(Path.Combine(drive, "05.mp3")));
                    }
                    finally
                    {
                        Directory.Delete(drive, true);
                    }
                }
            });
        }
    }
}
