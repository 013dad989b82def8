using System.Linq;
using System.Net;
using System.Net.Sockets;
using Phoenix.Data;
using Phoenix.IOCom;
using Xunit;

namespace Phoenix.Tests
{
    public class UdpTests
    {
        [Fact]
        public void ParametersReadOverUdpFromTheDevice()
        {
            int port = 47000 + System.Diagnostics.Process.GetCurrentProcess().Id % 1000;
            Gui.Run(() =>
            {
                using (var f = new Form1())
                {
                    f.Show();
                    // A port held by another program is not opened.
                    using (var held = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                    {
                        held.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                        held.Bind(new IPEndPoint(IPAddress.Any, port));
                        Assert.False(f.Connect(true, port.ToString(), null));
                    }
                    Assert.True(f.Connect(true, port.ToString(), null));
                    // Until the device presents itself the link is not open and nothing is sent.
                    Assert.False(f.Com.IsOpen());
                    Assert.False(f.Com.MsgSndRcv(new Phoenix.IOMsg.xCmd_Get_Gpio_Status(), 500, 1));
                    using (var device = new DeviceProcess(port))
                    {
                        var udp = (Udp)f.Com;
                        for (int i = 0; i < 50 && udp._DevEndpoint == null; i++) Gui.Wait(100);
                        Assert.Equal("356000000000001", udp._DevImei);
                        f.Database.AccessPin = DeviceProcess.Pin;
                        Assert.True(f.ReadParams());
                        Assert.Equal("PHX0001234", f.Database.SN);

                        // The log window asks for the status and lists the answer.
                        udp.Logger();
                        var log = System.Windows.Forms.Application.OpenForms.OfType<Udp_Logger>().Last();
                        ((System.Windows.Forms.Button)Gui.Field(log, "btnStato")).PerformClick();
                        Gui.Wait(500);
                        var rows = ((System.Windows.Forms.DataGridView)Gui.Field(log, "dgv1")).Rows.Cast<System.Windows.Forms.DataGridViewRow>();
                        Assert.Contains(rows, r => (string)r.Cells["SRC"].Value == "Stato");

                        // Keepalives are listed only while their box is checked.
                        var keepalive = new Keepalive();
                        keepalive.Create(AePsxAes.No, false, new byte[24]);
                        foreach (bool listed in new[] { false, true })
                        {
                            ((System.Windows.Forms.CheckBox)Gui.Field(log, "chkRxKeep")).Checked = listed;
                            log.UdpRx(udp._DevEndpoint, new AePsxBaseMsg(keepalive.TxUdpData, keepalive.TxUdpData.Length));
                            Assert.Equal(listed, rows.Any(r => (string)r.Cells["SRC"].Value == "Keepalive"));
                        }

                        // An output set through the UDP request is in the device's status; the
                        // answer to an earlier request, left waiting, is not taken for it.
                        udp.MsgSnd(new Phoenix.IOMsg.xCmd_Get_Gpio_Status(), 300);
                        var on = new TxActivate(++udp._DevPktNum, udp._DevId, udp._DevImei, 0) { mask = 4, mode = 2 };
                        on.Create(udp._DevAesTyp, false, on.data);
                        udp.MsgPsxSnd(on);
                        Gui.Wait(300);
                        var gpio = new Phoenix.IOMsg.xCmd_Get_Gpio_Status();
                        Assert.True(udp.MsgSndRcv(gpio, 500, 2));
                        Assert.Equal(4, gpio.Outputs);
                    }
                    // Closing the window closes the link and its receiving thread.
                    f.Close();
                }
            });
        }

        class Keepalive : AePsxBaseMsg
        {
            public Keepalive() : base(1, 1234, "356000000000001", 0) => MsgID = GprsMsgID.KEEPALIVE;
        }

        [Fact]
        public void OnlyAWholeFrameIsValid()
        {
            var request = new TxConfCmd(7, 1234, "356000000000001", 0);
            request.Create(AePsxAes.No, new byte[] { 9, 0, 0x12, 0, 0xFF, 0xFF, 1, 2, 3 });
            byte[] frame = request.TxUdpData;
            var parsed = new AePsxBaseMsg(frame, frame.Length);
            Assert.True(parsed.Valid);
            Assert.Equal(GprsMsgID.CONFIGURATORE, parsed.MsgID);
            Assert.Equal(1234, parsed.ID);
            Assert.Equal(new byte[] { 9, 0, 0x12, 0, 0xFF, 0xFF, 1, 2, 3 }, parsed.RxMsgData);
            Assert.False(new AePsxBaseMsg(frame, frame.Length - 1).Valid);
            Assert.False(new AePsxBaseMsg(new byte[] { 1, 2, 3 }, 3).Valid);
            // A reply type that reads 24 bytes is not Valid on a shorter payload.
            Assert.False(new RxWelcome(parsed).Valid);
            // A configurator reply is valid only while its checksum matches.
            byte[] reply = new Phoenix.IOMsg.xRsp_Ack((Phoenix.IOMsg.CommandIds)0x12, 0, new byte[] { 1, 2 }).TxDataBuffer;
            Assert.True(new Phoenix.IOMsg.xRcv_BaseMessage(reply).IsValid);
            reply[6] ^= 1;
            Assert.False(new Phoenix.IOMsg.xRcv_BaseMessage(reply).IsValid);
        }
    }
}
