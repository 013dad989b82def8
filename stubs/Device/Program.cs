// Stand-in for the alarm communicator device (a device is not rebuilt): a console program that
// holds three parameter blocks, a serial number and versions, inputs, outputs, ADC lines, a clock,
// an event log and an installer PIN, and answers Phoenix's IOMsg frames over a serial line (hex
// text between < and >, lines ended by "\n\r") or inside AePsx UDP frames.
// Console commands: "in N 0|1" sets input N (1-8), "quit" ends; without a console it serves until
// it is stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Phoenix.Data;
using Phoenix.IOCom;
using Phoenix.IOMsg;

namespace Phoenix.Device
{
    public class Device
    {
        const int StartBlock = 0, Blocks = 3, BlockSize = 2048, MaxEvents = 512, EventSize = 32;

        readonly string _pin;
        readonly byte[] _params = new byte[Blocks * BlockSize];
        byte[] _staging = new byte[BlockSize];
        byte[] _upl = NewUplBlock();
        readonly Dictionary<int, byte[]> _flash = new Dictionary<int, byte[]>();
        readonly byte[][] _events = new byte[MaxEvents][];
        int _first, _saved;
        int _eventIndex;
        TimeSpan _clock = TimeSpan.Zero;
        Access _level = Access.L0_Nessuno;
        ushort _inputs, _inputsChanged, _outputs;
        readonly object _lock = new object();

        public string SerialNumber = "PHX0001234";
        public Action<string> Debug = s => { };
        public Action<byte[]> Spontaneous = s => { };

        public Device(string pin)
        {
            _pin = pin;
            // A new device holds the factory defaults.
            var factory = new MyDatabase();
            factory.Defaults_IngressiUscite();
            factory.Defaults_CodiceEventi();
            factory.Defaults_EventiAzioni();
            factory.Defaults_MessaggiUtente();
            factory.Params.ToByteArray(factory.Params).CopyTo(_params, 0);
            AddEvent(34, EventMsgType.Detected);
        }

        static byte[] NewUplBlock()
        {
            var b = new byte[Pic.BlockCodeBytes];
            for (int i = 0; i < b.Length; i++) b[i] = 0xFF;
            return b;
        }

        /// <summary>
        /// Answers one IOMsg frame; null when it is not a valid frame.
        /// </summary>
        public byte[] Handle(byte[] frame)
        {
            lock (_lock)
            {
                var rx = new xRcv_BaseMessage(frame);
                if (!rx.IsValid) return null;
                CommandIds id = rx.MsgID;
                byte[] d = rx.RxData ?? new byte[0];
                if (id != CommandIds.CMD_SERVICE_LOGIN && id != CommandIds.CMD_GET_SYS_INFO && id != CommandIds.CMD_GET_STAT
                    && id != CommandIds.CMD_GET_COM_INFO && id != CommandIds.CMD_GET_TIME && id != CommandIds.CMD_ADC_LAST
                    && _level < Access.L3_Installatore)
                    return Nack(id);
                byte[] reply;
                try { reply = Answer(id, d); }
                catch (Exception) { reply = null; }
                return reply == null ? Nack(id) : new xRsp_Ack(id, 0, reply).TxDataBuffer;
            }
        }

        static byte[] Nack(CommandIds id) => new xRsp_NAck(id, 0).TxDataBuffer;

        static ushort U16(byte[] d, int i) => (ushort)(d[i] | d[i + 1] << 8);

        static uint U32(byte[] d, int i) => (uint)(U16(d, i) | U16(d, i + 2) << 16);

        static void Put16(byte[] d, int i, int v) { d[i] = (byte)v; d[i + 1] = (byte)(v >> 8); }

        byte[] Answer(CommandIds id, byte[] d)
        {
            switch (id)
            {
                case CommandIds.CMD_SERVICE_LOGIN:
                    string pin = Encoding.ASCII.GetString(d, 0, 8).TrimEnd('\0');
                    _level = pin.Length > 0 && pin == _pin ? Access.L3_Installatore : Access.L0_Nessuno;
                    Debug("login level " + (int)_level);
                    if (_level == Access.L3_Installatore) AddEvent(41, EventMsgType.Detected);
                    return new[] { (byte)_level };
                case CommandIds.CMD_SERVICE_ENTER:
                    return new byte[] { d[0], (byte)WorkingMode.Operative };
                case CommandIds.CMD_SERVICE_LEAVE:
                case CommandIds.CMD_SET_LEDS:
                    return new byte[0];
                case CommandIds.CMD_GET_SYS_INFO:
                {
                    var r = new byte[46];
                    Encoding.ASCII.GetBytes("FW 1.00").CopyTo(r, 0);
                    Encoding.ASCII.GetBytes("BL 1.00").CopyTo(r, 16);
                    Encoding.ASCII.GetBytes(SerialNumber).CopyTo(r, 32);
                    return r;
                }
                case CommandIds.CMD_GET_PAR_INFO:
                {
                    var r = new byte[8];
                    Put16(r, 0, 1);
                    Put16(r, 2, StartBlock);
                    Put16(r, 4, Blocks);
                    Put16(r, 6, Blocks * BlockSize);
                    return r;
                }
                case CommandIds.CMD_FSH_PAR_READ:
                {
                    int block = U16(d, 0) - StartBlock, index = U16(d, 2), size = U16(d, 4);
                    if (block < 0 || block >= Blocks || index + size > BlockSize) return null;
                    var r = new byte[2 + size];
                    Put16(r, 0, index);
                    Array.Copy(_params, block * BlockSize + index, r, 2, size);
                    return r;
                }
                case CommandIds.CMD_FSH_PAR_INIT:
                    _staging = new byte[BlockSize];
                    return new byte[0];
                case CommandIds.CMD_FSH_PAR_PROG:
                {
                    int index = U16(d, 0), size = U16(d, 2);
                    if (index + size > BlockSize) return null;
                    Array.Copy(d, 4, _staging, index, size);
                    return new byte[0];
                }
                case CommandIds.CMD_FSH_PAR_SAVE:
                {
                    int block = U16(d, 0) - StartBlock;
                    if (block < 0 || block >= Blocks || Crc.Crc32_HalfByte(ref _staging, 0, BlockSize, 0) != U32(d, 2)) return null;
                    _staging.CopyTo(_params, block * BlockSize);
                    if (block == Blocks - 1) AddEvent(40, EventMsgType.Detected);
                    return new byte[0];
                }
                case CommandIds.CMD_GET_STAT:
                {
                    var r = new byte[30];
                    Put16(r, 0, _inputs);
                    Put16(r, 4, _outputs);
                    Put16(r, 10, 1380);
                    Put16(r, 12, 1375);
                    for (int i = 0; i < 8; i++) Put16(r, 14 + 2 * i, Adc(i));
                    return r;
                }
                case CommandIds.CMD_GET_COM_INFO:
                {
                    var r = new byte[31];
                    new byte[] { 10, 64, 1, 2 }.CopyTo(r, 0);
                    r[8] = (byte)Sim.Ready;
                    r[9] = 20;
                    r[10] = r[11] = 1;
                    r[13] = (byte)ChanStatus.Online;
                    new byte[] { 192, 168, 1, 50 }.CopyTo(r, 16);
                    r[20] = (byte)ChanStatus.Online;
                    r[21] = 1;
                    Put16(r, 22, (int)LanAlarms.LinkUp);
                    return r;
                }
                case CommandIds.CMD_GET_TIME:
                {
                    DateTime t = DateTime.Now + _clock;
                    return new[] { (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000), (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
                }
                case CommandIds.CMD_SET_TIME:
                    _clock = new DateTime(2000 + d[2], d[1], d[0], d[3], d[4], d[5]) - DateTime.Now;
                    return new byte[0];
                case CommandIds.CMD_ADC_LAST:
                {
                    var p = new MyParams().FromByteArray(_params);
                    var r = new byte[68];
                    Put16(r, 0, 1380);
                    Put16(r, 2, 1375);
                    for (int i = 0; i < 8; i++)
                    {
                        Put16(r, 4 + 2 * i, Adc(i));
                        Put16(r, 20 + 2 * i, p.f407_IAdcH[i]);
                        Put16(r, 36 + 2 * i, p.f408_IAdcM[i]);
                        Put16(r, 52 + 2 * i, p.f409_IAdcL[i]);
                    }
                    return r;
                }
                case CommandIds.CMD_SET_OUTS:
                    _outputs = (ushort)(_outputs & ~d[0] | d[1] & d[0]);
                    return new byte[0];
                case CommandIds.CMD_FSH_UPL_INIT:
                    _upl = NewUplBlock();
                    _flash.Clear();
                    return new byte[0];
                case CommandIds.CMD_FSH_UPL_DATA:
                {
                    int offs = U16(d, 0), size = U16(d, 2);
                    if (offs + size > _upl.Length) return null;
                    Array.Copy(d, 4, _upl, offs, size);
                    return new byte[0];
                }
                case CommandIds.CMD_FSH_UPL_SAVE:
                {
                    bool ok = Crc.Crc32_HalfByte(ref _upl, 0, _upl.Length, 0) == U32(d, 2);
                    if (ok) _flash[U16(d, 0)] = _upl;
                    _upl = NewUplBlock();
                    return ok ? new byte[0] : null;
                }
                case CommandIds.CMD_FSH_UPL_DONE:
                    Debug("firmware saved, blocks " + _flash.Count);
                    return new byte[0];
                case CommandIds.CMD_E2P_EVT_INFO:
                {
                    var r = new byte[8];
                    Put16(r, 0, MaxEvents);
                    Put16(r, 2, EventSize);
                    Put16(r, 4, _saved);
                    Put16(r, 6, _first);
                    return r;
                }
                case CommandIds.CMD_E2P_EVT_READ:
                {
                    int index = U16(d, 0);
                    if (index >= MaxEvents || (index - _first + MaxEvents) % MaxEvents >= _saved) return null;
                    var r = new byte[2 + EventSize];
                    Put16(r, 0, index);
                    _events[index].CopyTo(r, 2);
                    return r;
                }
            }
            return null;
        }

        /// <summary>
        /// The firmware blocks saved by the last upload.
        /// </summary>
        public IDictionary<int, byte[]> Flash => _flash;

        int Adc(int line) => (_inputs & 1 << line) != 0 ? 820 : 300;

        /// <summary>
        /// Appends a record in LogEvent's layout; past MaxEvents the oldest is overwritten.
        /// </summary>
        void AddEvent(int id, EventMsgType type)
        {
            var e = new byte[EventSize];
            DateTime t = DateTime.Now + _clock;
            Put16(e, 0, _eventIndex++ & 0x7FF);
            Put16(e, 2, (int)EFlags_IP.Ack | (int)EFlags_IP.Ack << 4 | 1 << 8);
            Put16(e, 4, t.Year);
            e[6] = (byte)t.Month; e[7] = (byte)t.Day; e[8] = (byte)t.Hour; e[9] = (byte)t.Minute; e[10] = (byte)t.Second;
            e[11] = (byte)id;
            e[12] = (byte)type;
            e[13] = (byte)pProt.SiaIp_DC09;
            Encoding.ASCII.GetBytes("1234").CopyTo(e, 14);
            var p = new MyParams().FromByteArray(_params);
            Encoding.ASCII.GetBytes(p.BytesToString(p.f502_ECCid[id])).CopyTo(e, 22);
            Put16(e, 26, id < 32 ? id + 1 : 0);
            Put16(e, 28, 1);
            _events[(_first + _saved) % MaxEvents] = e;
            if (_saved < MaxEvents) _saved++;
            else _first = (_first + 1) % MaxEvents;
        }

        /// <summary>
        /// Sets input line (0-7): a change is logged and reported.
        /// </summary>
        public void SetInput(int line, bool on)
        {
            lock (_lock)
            {
                ushort old = _inputs;
                _inputs = (ushort)(on ? _inputs | 1 << line : _inputs & ~(1 << line));
                if (old == _inputs) return;
                _inputsChanged = (ushort)(old ^ _inputs);
                AddEvent(line, on ? EventMsgType.Detected : EventMsgType.Restored);
                Spontaneous(Status());
            }
        }

        public void SetOutputs(uint mask, bool on)
        {
            lock (_lock) _outputs = (ushort)(on ? _outputs | mask : _outputs & ~mask);
        }

        public ushort Outputs => _outputs;

        /// <summary>
        /// The 24-byte status of the AePsx greeting, keepalive, report and status answer.
        /// </summary>
        public byte[] Status()
        {
            DateTime t = DateTime.Now + _clock;
            var s = new byte[24];
            s[0] = (byte)t.Day; s[1] = (byte)t.Month; s[2] = (byte)(t.Year - 2000); s[3] = (byte)t.Hour; s[4] = (byte)t.Minute; s[5] = (byte)t.Second;
            Put16(s, 6, _inputs);
            Put16(s, 10, _inputsChanged);
            Put16(s, 14, _outputs);
            s[22] = 138;
            s[23] = 20;
            return s;
        }
    }

    public static class Program
    {
        const int Id = 1234;
        const string Imei = "356000000000001";

        public static void Main(string[] args)
        {
            string serial = null, udp = null, pin = "";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--serial") serial = args[i + 1];
                else if (args[i] == "--udp") udp = args[i + 1];
                else if (args[i] == "--pin") pin = args[i + 1];
            }
            if (serial == null && udp == null)
            {
                Console.Error.WriteLine("usage: PhoenixDevice (--serial PATH | --udp HOST:PORT) --pin PIN");
                Environment.Exit(2);
            }
            var device = new Device(pin);
            var worker = new Thread(() => { if (serial != null) Serial(device, serial); else Udp(device, udp); }) { IsBackground = true };
            worker.Start();
            Console.WriteLine("device ready");
            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                string[] w = line.Split(' ');
                if (w.Length == 3 && w[0] == "in" && int.TryParse(w[1], out int n) && n >= 1 && n <= 8)
                {
                    device.SetInput(n - 1, w[2] == "1");
                    Console.WriteLine("input " + n + " " + w[2]);
                }
                else Console.WriteLine("? in N 0|1 | quit");
            }
            // Without a console (started in the background) the device goes on serving.
            if (line == null) worker.Join();
        }

        static void Serial(Device device, string path)
        {
            var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            var output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            object w = new object();
            void Write(string text)
            {
                byte[] b = Encoding.ASCII.GetBytes(text + "\n\r");
                lock (w) { output.Write(b, 0, b.Length); output.Flush(); }
            }
            device.Debug = s => Write("[" + s + "]");
            var line = new StringBuilder();
            int c;
            while ((c = input.ReadByte()) >= 0)
            {
                if (c == '<') line.Clear();
                line.Append((char)c);
                if (c != '>' || line[0] != '<') continue;
                string hex = line.ToString(1, line.Length - 2);
                line.Clear();
                try
                {
                    var frame = new byte[hex.Length / 2];
                    for (int i = 0; i < frame.Length; i++) frame[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                    byte[] reply = device.Handle(frame);
                    if (reply != null) Write("<" + BitConverter.ToString(reply).Replace("-", "") + ">");
                }
                catch (FormatException)
                {
                }
            }
        }

        static void Udp(Device device, string target)
        {
            int colon = target.LastIndexOf(':');
            var remote = new IPEndPoint(Dns.GetHostAddresses(target.Substring(0, colon))[0], int.Parse(target.Substring(colon + 1)));
            var client = new UdpClient(0);
            int pkt = 0;
            void Send(GprsMsgID type, byte[] data)
            {
                var m = new Report(type, Interlocked.Increment(ref pkt));
                m.Create(AePsxAes.No, false, data);
                client.Send(m.TxUdpData, m.TxUdpData.Length, remote);
            }
            device.Spontaneous = status => Send(GprsMsgID.SPONTANEOUS, status);
            device.Debug = s => Console.WriteLine("[" + s + "]");
            Send(GprsMsgID.PRESENTATION, device.Status());
            new Timer(_ => Send(GprsMsgID.KEEPALIVE, device.Status()), null, 30000, 30000);
            while (true)
            {
                IPEndPoint from = null;
                byte[] data = client.Receive(ref from);
                var rx = new AePsxBaseMsg(data, data.Length);
                if (!rx.Valid || rx.Sent) continue;
                var reply = new AePsxBaseMsg(rx, 0);
                if (rx.MsgID == GprsMsgID.CONFIGURATORE)
                {
                    byte[] answer = device.Handle(rx.RxMsgData);
                    if (answer == null) continue;
                    reply.Create(AePsxAes.No, true, answer);
                }
                else if (rx.MsgID == GprsMsgID.GET_STATUS)
                    reply.Create(AePsxAes.No, true, device.Status());
                else if (rx.MsgID == GprsMsgID.ACTIVATE_OUTPUTS)
                {
                    device.SetOutputs(U32(rx.RxMsgData), rx.RxMsgData[4] != 0);
                    continue;
                }
                else continue;
                client.Send(reply.TxUdpData, reply.TxUdpData.Length, from);
            }
        }

        static uint U32(byte[] d) => (uint)(d[0] | d[1] << 8 | d[2] << 16 | d[3] << 24);

        /// <summary>
        /// A message the device sends of its own accord.
        /// </summary>
        class Report : AePsxBaseMsg
        {
            public Report(GprsMsgID type, int pkt) : base(pkt, Program.Id, Program.Imei, 0)
            {
                MsgID = type;
            }
        }
    }
}
