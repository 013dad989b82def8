/*
 * Tests the USB link to a simulated device. Parameters are programmed and read back byte for byte,
 * and the logger and both live tabs are checked. The test runs the PIN dialog loop with a wrong
 * PIN and then a cancel, checks the message shown when no channel is open, and tests the CRC-32
 * helper. Tests that need the device start DeviceProcess first and run forms inside Gui.Run. The
 * PIN tests drive a bare Usb object through Utility's login helpers instead of the form.
 */
using System.Linq;
using System.Windows.Forms;
using Phoenix.Data;
using Phoenix.IOCom;
using Phoenix.IOMsg;
using Xunit;

namespace Phoenix.Tests
{
    public class UsbTests
    {
        [Fact]
        public void ParametersWrittenOverUsbReadBackEqual()
        {
            using (var device = new DeviceProcess())
                Gui.Run(() =>
                {
                    using (var f = new Form1())
                    {
                        f.Show();
                        Assert.True(f.Connect(false, device.Port, "115200"));
                        f.Com.Logger();
                        f.Database.AccessPin = DeviceProcess.Pin;
                        f.Default();
                        f.Database.Params.StringToBytes("Casa Rossi", f.Database.Params.f501_EImpianto);
                        // Programs the edited defaults to the device; written is the snapshot the
                        // read is compared with.
                        Assert.True(f.ProgParams());
                        byte[] written = f.Database.Params.ToByteArray(f.Database.Params);

                        // Emptying the parameters first means the read must supply every byte.
                        f.Database.Params = new MyParams();
                        Assert.True(f.ReadParams());
                        Assert.Equal("PHX0001234", f.Database.SN);
                        Assert.Equal("Casa Rossi", f.Database.Params.BytesToString(f.Database.Params.f501_EImpianto));
                        byte[] read = f.Database.Params.ToByteArray(f.Database.Params);
                        Assert.Equal(written, read);
                        Assert.Equal(0xACAC, f.Database.Params.f000_ChecksumValid[0]);
                        // FromByteArray leaves the parameters it is called on as they were.
                        f.Database.Params.FromByteArray(new byte[6144]);
                        Assert.Equal(written, f.Database.Params.ToByteArray(f.Database.Params));

                        // Waits for the log rows; a program plus a read are expected to leave more
                        // than ten entries.
                        Gui.Wait(300);
                        var log = Application.OpenForms.OfType<Usb_Logger>().Last();
                        Assert.True(log.Count > 10);

                        // The live tab shows an input that changes on the device.
                        var tabs = f.Controls.OfType<TabControl>().Single();
                        // Tab 5 is Test Live, and the device echoes the command as "input 3 1".
                        tabs.SelectedIndex = 5;
                        Assert.Equal("input 3 1", device.Type("in 3 1"));
                        Gui.Wait(1500);
                        var live = tabs.TabPages[5].Controls.OfType<Phoenix.Tabs.TabX_TestLive2>().Single();
                        // The active input 3 turns red, while the untouched input 2 keeps
                        // Gainsboro.
                        Assert.Equal(System.Drawing.Color.Red, ((Label)Gui.Field(live, "lblI3")).BackColor);
                        Assert.Equal(System.Drawing.Color.Gainsboro, ((Label)Gui.Field(live, "lblI2")).BackColor);
                        // The other live tab shows the device clock too.
                        tabs.SelectedIndex = 6;
                        Gui.Wait(1500);
                        var clock = tabs.TabPages[6].Controls.OfType<Phoenix.Tabs.TabX_TestLive>().Single();
                        // Only the year of the device clock is compared with the local one.
                        Assert.Contains(System.DateTime.Now.Year.ToString(), ((Label)Gui.Field(clock, "lblTIM")).Text);
                    }
                });
        }

        [Fact]
        public void RefusedPinShowsErratoAndCancelLeavesNoAccess()
        {
            using (var device = new DeviceProcess())
                Gui.Run(() =>
                {
                    var dba = new MyDatabase();
                    var com = new Usb(System.IntPtr.Zero);
                    Assert.True(com.Open(device.Port, "115200"));
                    int shown = 0;
                    bool errato = false;
                    // The first PIN dialog gets 9999 and OK. The loop shows it a second time, when
                    // label2 is read and the dialog is cancelled.
                    using (Gui.OnDialog<FormEnterPin>(p =>
                    {
                        shown++;
                        if (shown == 1)
                        {
                            ((TextBox)Gui.Field(p, "textBox1")).Text = "9999";
                            p.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            errato = ((Label)Gui.Field(p, "label2")).Visible;
                            p.DialogResult = DialogResult.Cancel;
                        }
                    }))
                        Assert.False(Utility.LoopEnterPin(dba, com, Access.L3_Installatore));
                    Assert.Equal(2, shown);
                    Assert.True(errato);
                    // Neither the refused PIN nor the cancel grants any access level.
                    Assert.Equal(Access.L0_Nessuno, dba.AccessLevel);
                    // Before a login the device refuses what needs the installer level.
                    Assert.False(com.MsgSndRcv(new xCmd_Get_Par_Info(), 500, 1));
                    // A login with the right PIN at installer level makes the same request
                    // succeed.
                    Assert.True(Utility.TargetLogin(dba, com, DeviceProcess.Pin, Access.L3_Installatore));
                    Assert.True(com.MsgSndRcv(new xCmd_Get_Par_Info(), 500, 1));
                    com.Close();
                });
        }

        [Fact]
        public void ClosedLinkIsReportedAndNoPinAsked()
        {
            Gui.Run(() =>
            {
                string text = null;
                using (Gui.OnDialog<MessageBoxEx>(m =>
                {
                    // The text is gathered from the labels nested two containers deep in the
                    // message box.
                    text = string.Join(" ", m.Controls[0].Controls[0].Controls.OfType<Label>().Select(l => l.Text));
                    m.DialogResult = DialogResult.OK;
                }))
                    Assert.False(Utility.LoopEnterPin(new MyDatabase(), new Usb(System.IntPtr.Zero), Access.L3_Installatore));
                Assert.Equal("Canale di comunicazione non disponibile", text);
                // Sending on a link that was never opened fails as well.
                Assert.False(new Usb(System.IntPtr.Zero).MsgSndRcv(new xCmd_Get_Sys_Info(), 500, 1));
            });
        }

        [Fact]
        public void Crc32IsTheEthernetCrcAndChainsOverRanges()
        {
            byte[] data = System.Text.Encoding.ASCII.GetBytes("123456789");
            // 0xCBF43926 is the standard CRC-32 check value for "123456789".
            Assert.Equal(0xCBF43926u, Crc.Crc32_HalfByte(ref data, 0, 9, 0));
            // The range runs from the second argument up to the third. Feeding the CRC of 0 to 4
            // as the start value for 4 to 9 gives the same result as one pass.
            uint chained = Crc.Crc32_HalfByte(ref data, 4, 9, Crc.Crc32_HalfByte(ref data, 0, 4, 0));
            Assert.Equal(0xCBF43926u, chained);
            // Ending at 8 instead of 9 changes the result, so the end index does count.
            Assert.NotEqual(chained, Crc.Crc32_HalfByte(ref data, 0, 8, 0));
        }
    }
}
