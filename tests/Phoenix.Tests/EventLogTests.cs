/*
 * Checks reading the device's event log through the main form. The simulated device first records
 * many input changes. The form then logs in with the device PIN and reads the last fifty events.
 * The test compares the grid shown, the decoded fields of single events and the XML file saved in
 * the log folder. The Xml helper serialises an event list to text, so a list read back from the
 * file can be compared with the one on screen.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Phoenix.Data;
using Xunit;

namespace Phoenix.Tests
{
    public class EventLogTests
    {
        static string Xml(List<LogEventEntry> events)
        {
            var w = new StringWriter();
            // Comparing the XML text covers every serialised field without relying on how
            // LogEventEntry defines equality.
            new XmlSerializer(typeof(List<LogEventEntry>)).Serialize(w, events);
            return w.ToString();
        }

        [Fact]
        public void LastFiftyEventsArriveDecodedNewestFirstAndAreKept()
        {
            using (var device = new DeviceProcess())
            {
                // Thirty on/off pairs on input 2 give sixty events, more than the fifty that are
                // read.
                for (int i = 0; i < 30; i++)
                {
                    device.Type("in 2 1");
                    device.Type("in 2 0");
                }
                Gui.Run(() =>
                {
                    using (var f = new Form1())
                    {
                        f.Show();
                        f.Connect(false, device.Port, "115200");
                        // Sets the PIN that the reading logs in with.
                        f.Database.AccessPin = DeviceProcess.Pin;
                        Assert.True(f.ReadEvents(FormProgress.Action.ReadEvents50));
                        // The events open in their own window, and the last grid among the open
                        // forms is taken as the one just shown.
                        var grid = Application.OpenForms.OfType<Form>().SelectMany(w => w.Controls.OfType<DataGridView>()).Last();
                        var events = (List<LogEventEntry>)grid.DataSource;

                        Assert.Equal(50, events.Count);
                        // 1 start, 60 input changes, then the login of this reading.
                        Assert.Equal(Enumerable.Range(12, 50).Reverse().Select(i => (ushort)i), events.Select(e => e.Index));
                        Assert.Equal(41, events[0].Id);
                        // Events[1] is the last change, input 2 going back to 0, hence Restored;
                        // events[2] is the change before it, hence Detected.
                        Assert.Equal(1, events[1].Id);
                        Assert.Equal(EventMsgType.Restored, events[1].MsgType);
                        Assert.Equal(EventMsgType.Detected, events[2].MsgType);
                        Assert.Equal(2, events[1].Zona);
                        Assert.Equal("1234", events[1].Account);
                        Assert.Equal("Ack", events[1].Lan);

                        // The file name starts with the serial number read from the device, and
                        // the newest match is taken because earlier runs may have left files
                        // behind.
                        string file = new DirectoryInfo(f.Database.PathFileLog()).GetFiles("PHX0001234_*.xml").OrderBy(x => x.LastWriteTime).Last().FullName;
                        using (var r = new StreamReader(file))
                            Assert.Equal(Xml(events), Xml((List<LogEventEntry>)new XmlSerializer(typeof(List<LogEventEntry>)).Deserialize(r)));
                    }
                });
            }
        }
    }
}
